/// <summary>
/// Sub-types at index 1 of a rich card activity event; the battle request sends 2 (UIBuzhenMain).
/// </summary>
public enum ACTIVITY_EVENT_RICH_CARD
{
    RC_TYPE_ENTER = 1,
    RC_TYPE_START = 2,
    RC_TYPE_WEEK_REWARD = 3,
}
