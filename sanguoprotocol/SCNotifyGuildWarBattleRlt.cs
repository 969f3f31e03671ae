/*
 * Names the winning and losing guild IDs of one guild war battle.
 */
namespace sanguoprotocol
{
    public partial class SCNotifyGuildWarBattleRlt
    {
        public uint guild_id_winner;
        public uint guild_id_loser;
    }
}
