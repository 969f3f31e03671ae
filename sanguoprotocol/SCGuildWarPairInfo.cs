/*
 * Lists a guild's pairings round by round as GuildWarRoundPairNode entries, next to its guild ID
 * and season info.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarPairInfo
    {
        public uint guild_id;
        public GuildWarGlobalInfo season_info;
        public List<GuildWarRoundPairNode> pairs = new List<GuildWarRoundPairNode>();
    }
}
