namespace sanguoprotocol
{
    public partial class CSReqShopBuy
    {
    }
}
