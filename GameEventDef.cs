/// <summary>
/// Game event types of resource production and of other players.
/// </summary>
public static class GameEventDef
{
    public const int GameEventTyp_ResProduceHarvest = 80;
    public const int GameEventTyp_ResProducePlunder = 81;
    public const int GameEventTyp_ResProduceBePlunder = 82;
    public const int GameEventTyp_ReqRemotePlayerDetailedInfo = 83;
    public const int GameEventTyp_CasualFight_Result = 84;
}
