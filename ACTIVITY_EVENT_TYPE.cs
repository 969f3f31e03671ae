/// <summary>
/// Game event type of the activity events: the one SYSActivitySystem registers for.
/// </summary>
public enum ACTIVITY_EVENT_TYPE
{
    AET_RICH_CARD = (int)MessageName.MN_GameEvent,
}
