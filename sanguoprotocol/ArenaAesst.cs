/*
 * Holds arena counters as signed integers plus one unsigned time value, and every field is zero
 * until it is set.
 */
namespace sanguoprotocol
{
    public partial class ArenaAesst
    {
        public int iArenaLevel;
        public int iArenaPoint;
        public int iBattleCount;
        public int iAdvancedBattleCount;
        public int iAdvancedBattleWinCount;
        public int iCurSeasonID;
        public uint uiLastGetGiftTime;
    }
}
