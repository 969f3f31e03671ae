/*
 * One chat message: type, source and target ids and names, content, and four more integers; the
 * strings default to empty.
 */
namespace sanguoprotocol
{
    public partial class ChatMsg
    {
        public int iChatType;
        public int iSrcID;
        public int iTargetID;
        public string strSrcName = "";
        public string strTargetName = "";
        public string strContent = "";
        public int iHeadCardID;
        public int iZhanliLevel;
        public int iRankType;
        public int iRankNum;
    }
}
