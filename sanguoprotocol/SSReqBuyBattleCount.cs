namespace sanguoprotocol
{
    public partial class SSReqBuyBattleCount
    {
    }
}
