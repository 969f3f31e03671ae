/*
 * Reports a bought good's id, a platform money value and an order serial that starts empty.
 */
namespace sanguoprotocol
{
    public partial class SCRltBuyGoods
    {
        public int iGoodsId;
        public int iPlatformMoney;
        public string strCooOrderSerial = "";
    }
}
