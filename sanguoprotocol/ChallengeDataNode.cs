/*
 * Pairs an integer index with an integer value.
 */
namespace sanguoprotocol
{
    public partial class ChallengeDataNode
    {
        public int iIndex;
        public int iValue;
    }
}
