/// <summary>
/// Game events the client sends to ask the server for a change of the player's own settings.
/// </summary>
public enum EGameEvent
{
    GE_ChangeName = 60,
    GE_ChgChallengeDisable = 61,
    GE_BuyRepeatCountReq = 62,
}
