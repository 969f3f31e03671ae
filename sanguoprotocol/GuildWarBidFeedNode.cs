/*
 * Pairs a guild name with its bid count, for use in a bid feed list.
 */
namespace sanguoprotocol
{
    public partial class GuildWarBidFeedNode
    {
        public string name = "";
        public uint bid_count;
    }
}
