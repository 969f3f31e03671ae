/*
 * Wraps GuildWarPlayerScore ranking lines in a list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarGlobalPlayerRanking
    {
        public List<GuildWarPlayerScore> PlayerScores = new List<GuildWarPlayerScore>();
    }
}
