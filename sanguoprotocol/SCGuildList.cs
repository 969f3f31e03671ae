/*
 * Lists GuildDetailInfo entries alongside a uint list of applied guild IDs.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildList
    {
        public List<GuildDetailInfo> guild_infos = new List<GuildDetailInfo>();
        public List<uint> applied_guilds = new List<uint>();
    }
}
