/*
 * Pairs an activity id with its type as two plain integers.
 */
namespace sanguoprotocol
{
    public partial class ActivityInfoData
    {
        public int iID;
        public int iType;
    }
}
