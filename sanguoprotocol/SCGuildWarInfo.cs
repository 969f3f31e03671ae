/*
 * Bundles one guild war view: season info, current building, title, the pair, two player state
 * records, the states of all players and buildings, and a command. Object fields start null, while
 * the two lists start empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGuildWarInfo
    {
        public GuildWarGlobalInfo season_info;
        public uint cur_building_id;
        public uint guild_title;
        public GuildWarPairNode pair_info;
        public GuildWarPlayerState player_info;
        public GuildWarPlayerState self_state;
        public List<GuildWarPlayerState> player_states = new List<GuildWarPlayerState>();
        public List<BuildingStateNode> building_states = new List<BuildingStateNode>();
        public GuildWarMasterCmdNode cmd;
    }
}
