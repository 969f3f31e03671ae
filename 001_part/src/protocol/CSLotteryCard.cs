namespace sanguoprotocol
{
    public partial class CSLotteryCard
    {
    }
}
