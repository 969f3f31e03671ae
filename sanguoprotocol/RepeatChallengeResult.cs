/*
 * Pairs a card ID with a bGetItem flag for one challenge result.
 */
namespace sanguoprotocol
{
    public partial class RepeatChallengeResult
    {
        public int iCardID;
        public bool bGetItem;
    }
}
