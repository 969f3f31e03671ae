/// <summary>
/// Broadcast ids of the resource produce.
/// </summary>
public enum EBroadcastID
{
    BB_OpenRes = 7021,
    BB_ResLevelUp,
    BB_ResPlunderWin,
}
