namespace sanguoprotocol
{
    public partial class SCLotteryCard
    {
    }
}
