/*
 * Groups guilds by server as GuildWarSingleServerGuilds entries, in a list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGroupServerGuilds
    {
        public List<GuildWarSingleServerGuilds> server_guilds = new List<GuildWarSingleServerGuilds>();
    }
}
