/*
 * Wraps GuildWarBattleFeed items in a feeds list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarBattleFeed
    {
        public List<GuildWarBattleFeed> feeds = new List<GuildWarBattleFeed>();
    }
}
