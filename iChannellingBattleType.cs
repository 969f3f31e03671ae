/// <summary>
/// The kinds of level run, as the bit numbers of the level open values (LevelType): Elite is the
/// challenge run.
/// </summary>
public static class iChannellingBattleType
{
    public const int Elite = (int)LevelType.LT_CHALLENGE;
}
