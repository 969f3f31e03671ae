/*
 * Carries guild news entries in a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCReqGuildNews
    {
        public List<GuildNewsInfo> news = new List<GuildNewsInfo>();
    }
}
