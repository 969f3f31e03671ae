/// <summary>
/// Warrior attribute impacts 0 to 2; EWAI_Count, 3, gives their number.
/// </summary>
public enum EWarriorAttrImpact
{
    EWAI_Wu = 0,
    EWAI_Zhi = 1,
    EWAI_Cure = 2,
    EWAI_Count = 3,
}
