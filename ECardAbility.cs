/// <summary>
/// A card's abilities: force, intelligence and troops, the power summed from them, and the morale
/// and attack values of the battle screens.
/// </summary>
public enum ECardAbility
{
    CA_None = 0,
    CA_Wuli,
    CA_Zhili,
    CA_Bingli,
    CA_Zhanli,
    CA_Morale,
    CA_Attack
}
