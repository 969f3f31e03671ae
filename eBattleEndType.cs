/// <summary>
/// Battle outcome as a number: 0 is a loss, 1 a win.
/// </summary>
public enum eBattleEndType
{
    BET_Lose = 0,
    BET_Win = 1,
}
