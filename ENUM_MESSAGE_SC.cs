/// <summary>
/// Reply message of the card lottery of the specified-card activity.
/// </summary>
public enum ENUM_MESSAGE_SC
{
    SC_SPECIFIED_CARD_LOTTERY = 5808,
}
