/*
 * Guild war action: act type, player, guild, server and building ids, plus path node ids in a list
 * that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class CSReqGuildWarAct
    {
        public uint act_type;
        public uint player_id;
        public uint guild_id;
        public uint server_id;
        public uint building_id;
        public List<uint> path_nodes = new List<uint>();
    }
}
