/*
 * Describes one friend entry with an ID, a name that defaults to empty and several int fields;
 * bOnLine is declared int, not bool, so code reading it compares numbers.
 */
namespace sanguoprotocol
{
    public partial class FriendData
    {
        public int iPlayerID;
        public string strName = "";
        public int iZhanli;
        public int iCardID;
        public int iSkill;
        public int iCharType;
        public int bOnLine;
        public int iReciveGiftCount;
        public int iRankType;
        public int iRankNum;
    }
}
