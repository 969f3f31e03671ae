/*
 * Holds two activity IDs, a bRecharged flag and bitFlag, a byte array that starts null.
 */
namespace sanguoprotocol
{
    public partial class SCRechargeBackAsset
    {
        public int iFirstActivityID;
        public bool bRecharged;
        public int iAcitivityID;
        public byte[] bitFlag;
    }
}
