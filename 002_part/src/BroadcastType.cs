/// <summary>
/// Broadcast ids of the arena.
/// </summary>
public enum BroadcastType
{
    BT_ArenaWinCount = 1,
    BT_ArenaLose,
    BT_ArenaLevelChange,
    BT_ArenaLevelTop,
}
