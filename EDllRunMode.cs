/// <summary>
/// Bits of BattleData.runmode, as the battle library reads them.
/// </summary>
public enum EDllRunMode
{
    RM_MANUAL = 1,
    RM_DEMO = 2,
    RM_REPLAY = 8,
}
