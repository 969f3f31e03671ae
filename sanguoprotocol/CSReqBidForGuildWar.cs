/*
 * Guild war bid request carrying one unsigned bid count.
 */
namespace sanguoprotocol
{
    public partial class CSReqBidForGuildWar
    {
        public uint bid_count;
    }
}
