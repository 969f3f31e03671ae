/// <summary>
/// Reply of a weapon lottery.
/// </summary>
public enum SGDSerializeType
{
    SGDSLT_WEAPON_LOTTERY = 3002,
}
