/*
 * Ranking request naming guilds a and b and a round index.
 */
namespace sanguoprotocol
{
    public partial class CSReqGuildWarRoundGlobalPlayerRanking
    {
        public uint guild_id_a;
        public uint guild_id_b;
        public uint round_idx;
    }
}
