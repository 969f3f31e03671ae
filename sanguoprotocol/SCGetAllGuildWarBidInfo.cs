/*
 * Carries guild war bid data: a list of bidding guilds, a list of bid feed entries, the bid time
 * left, and the guild's bid count, money and title.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCGetAllGuildWarBidInfo
    {
        public List<GuildWarBidSimpleNode> all_bid_guilds = new List<GuildWarBidSimpleNode>();
        public List<GuildWarBidFeedNode> all_bid_feeds = new List<GuildWarBidFeedNode>();
        public uint bid_left_time;
        public uint guild_bid_count;
        public uint guild_money;
        public uint guild_title;
    }
}
