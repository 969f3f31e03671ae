/// <summary>
/// Game event types of the arena screen.
/// </summary>
public static class GameEventMessage
{
    public const int EM_Arena_ShowAdvUI = 110;
    public const int EM_Arena_AddBattleCount = 111;
    public const int EM_Arena_FindTarget = 112;
    public const int EM_Arena_FindTarget_Result = 113;
    public const int EM_Arena_CompetitorTarget = 114;
}
