/*
 * Plain entry type held in CompetitorInfo.kBattleRecord; both name strings start empty, never
 * null.
 */
namespace sanguoprotocol
{
    public partial class CompetitorData
    {
        public int type;
        public int iStreakWinCount;
        public string strWinName = "";
        public string strLoseName = "";
        public int iPoint;
    }
}
