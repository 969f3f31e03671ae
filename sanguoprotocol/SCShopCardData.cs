/*
 * One shop card entry: good id, card id, two levels, a consume count and a status.
 */
namespace sanguoprotocol
{
    public partial class SCShopCardData
    {
        public int goodsid;
        public int cardID;
        public int cardLevel;
        public int cardAdvLevel;
        public int consumeCount;
        public int cardStatus;
    }
}
