/*
 * Groups the GuildWarPairNode pairs of one round into a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GuildWarRoundPairNode
    {
        public List<GuildWarPairNode> pairs = new List<GuildWarPairNode>();
    }
}
