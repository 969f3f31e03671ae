/*
 * Holds one activity ID, a bPaid flag and two int end times.
 */
namespace sanguoprotocol
{
    public partial class SCLunaCardData
    {
        public int iActivityID;
        public bool bPaid;
        public int iBuyEndTime;
        public int iCDEndTime;
    }
}
