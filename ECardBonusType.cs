/// <summary>
/// The bonuses GetCardAbility adds to a card's base ability, each of which a caller can pick.
/// </summary>
public enum ECardBonusType
{
    CBT_Level = 0,
    CBT_Advanced,
    CBT_Stone,
    CBT_Tech,
    CBT_Retinue,
    CBT_Coop,
    CBT_MagicWeapon
}
