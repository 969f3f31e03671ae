/// <summary>
/// Battle outcome: BR_None is 0, red side win 1, blue side win 2.
/// </summary>
public enum EBattleResult
{
    BR_None,
    BR_RedSideWin,
    BR_BlueSideWin,
}
