/*
 * Flat record for one arena battle entry: ten integer fields and a name that defaults to an empty
 * string.
 */
namespace sanguoprotocol
{
    public partial class ArenaBattleInfoData
    {
        public int iID;
        public int iRankIndex;
        public int iPoint;
        public int iTargetPID;
        public int iCardSoul;
        public int iTicket;
        public int iStone1;
        public int iStone2;
        public int iStone3;
        public int iStone4;
        public string strName = "";
    }
}
