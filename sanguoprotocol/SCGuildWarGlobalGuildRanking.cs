/*
 * Wraps GuildWarGuildScore ranking lines in a list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarGlobalGuildRanking
    {
        public List<GuildWarGuildScore> GuildScores = new List<GuildWarGuildScore>();
    }
}
