/*
 * Lists GuildWarPlayerScore lines alongside one player_id; the list is created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarRoundGlobalPlayerRanking
    {
        public uint player_id;
        public List<GuildWarPlayerScore> PlayerScores = new List<GuildWarPlayerScore>();
    }
}
