/// <summary>
/// Resource item kinds numbered 0 to 9, starting with RIT_None.
/// </summary>
public enum EResItemType
{
    RIT_None,
    RIT_Produce,
    RIT_Decompose,
    RIT_LevelByCardSoul,
    RIT_Lottery,
    RIT_Challenge,
    RIT_LevelByWarrior,
    RIT_Hero,
    RIT_Mall,
    RIT_Strategy,
}
