/// <summary>
/// Game events sent through SYSEventSystem.SendGameEvent.
/// </summary>
public class MultimodalGameEvent
{
    public enum eventType
    {
        EQUIPMENT_FIGHT = 1,
        SEND_ARENA_BATTLE_START,
        EXIT_ARENA_READY
    }
}
