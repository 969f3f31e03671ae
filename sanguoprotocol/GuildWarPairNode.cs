/*
 * Pairs two guilds, a and b, with matching score, result list and result fields for each side; the
 * two guild_info references start null until they are assigned.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GuildWarPairNode
    {
        public GuildWarGuildSimpleInfo guild_info_a;
        public GuildWarGuildSimpleInfo guild_info_b;
        public uint battle_score_a;
        public uint battle_score_b;
        public List<uint> rlts_a = new List<uint>();
        public List<uint> rlts_b = new List<uint>();
        public uint battle_rlt_a;
        public uint battle_rlt_b;
    }
}
