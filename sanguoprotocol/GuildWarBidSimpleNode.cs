/*
 * Has the same shape as GuildWarBidFeedNode: a name and its bid count.
 */
namespace sanguoprotocol
{
    public partial class GuildWarBidSimpleNode
    {
        public string name = "";
        public uint bid_count;
    }
}
