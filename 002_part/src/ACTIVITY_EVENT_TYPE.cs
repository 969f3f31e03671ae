/// <summary>
/// Game event type of the activity events (the one UIActivityCRGoldCard waits for as 15).
/// </summary>
public enum ACTIVITY_EVENT_TYPE
{
    AET_RICH_CARD = 15,
}
