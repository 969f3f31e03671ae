/*
 * Plain record of one activity's counters, plus a byte array that stays null until it is assigned.
 */
namespace sanguoprotocol
{
    public partial class AccumulationActivityPlayerData
    {
        public int iActivityId;
        public int iAccumulationAmount;
        public int iRewardedTimes;
        public byte[] byteStepRewardedFlag;
    }
}
