/// <summary>
/// Guild war stages as the server numbers them.
/// </summary>
public enum guild_war_stage
{
    STAGE_IDLE = 0,
    STAGE_BID,
    STAGE_ROUND_DEPLOY,
    STAGE_ROUND_BATTLE,
}
