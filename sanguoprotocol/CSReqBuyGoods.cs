/*
 * Purchase request: goods id and count, platform money and type, zone id, and a note that defaults
 * to empty.
 */
namespace sanguoprotocol
{
    public partial class CSReqBuyGoods
    {
        public int iGoodsId;
        public int iGoodsCount;
        public int iPlatformMoney;
        public int iPlatformType;
        public int iZoneID;
        public string strNote = "";
    }
}
