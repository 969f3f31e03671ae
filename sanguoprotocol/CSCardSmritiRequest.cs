/*
 * Request naming an in card guid, an out card guid and a level.
 */
namespace sanguoprotocol
{
    public partial class CSCardSmritiRequest
    {
        public int nInCardGuid;
        public int nOutCardGuid;
        public int nSmritiLevel;
    }
}
