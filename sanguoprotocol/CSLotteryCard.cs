/*
 * Request carrying a lottery type and a times count as integers.
 */
namespace sanguoprotocol
{
    public partial class CSLotteryCard
    {
        public int lotterytype;
        public int times;
    }
}
