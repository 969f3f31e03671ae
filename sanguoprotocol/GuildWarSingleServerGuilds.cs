/*
 * Lists the GuildWarGuildSimpleInfo entries of one server, identified by server_id.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GuildWarSingleServerGuilds
    {
        public uint server_id;
        public List<GuildWarGuildSimpleInfo> guilds = new List<GuildWarGuildSimpleInfo>();
    }
}
