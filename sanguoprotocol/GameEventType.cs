/*
 * Numbers further event kinds from 1201 to 1208, a range separate from the 1101 to 1110 codes
 * nested in GameEvent.
 */
namespace sanguoprotocol
{
    public enum GameEventType
    {
        RestartBattleConfirm = 1201,
        RestartBattleExtraInfo = 1202,
        BattleException = 1203,
        ArenaInBattle = 1204,
        ArenaInBattleOverTime = 1205,
        FriendReqSkill = 1206,
        TotalStrangerSkill = 1207,
        UserSeizeBegin = 1208,
    }
}
