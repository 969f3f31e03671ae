/// <summary>
/// Message types of a stone lottery event; 3 is sent without the lottery checks (SendLotRequest).
/// </summary>
public enum ACTIVITY_EVENT_STONE_LOTTERY_TYPE
{
    AST_PLAY_LOT = 1,
    AST_PLAY_MULTI_LOT = 2,
    AST_PLAY_REWARD = 3,
}
