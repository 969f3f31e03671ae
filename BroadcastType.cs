/// <summary>
/// Broadcast ids of the arena.
/// </summary>
public enum BroadcastType
{
    BT_ArenaWinCount = 7001,
    BT_ArenaLose,
    BT_ArenaLevelChange,
    BT_ArenaLevelTop,
}
