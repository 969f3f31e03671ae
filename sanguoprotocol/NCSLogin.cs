/*
 * Carries login fields: uid, serverid, and the accountID, sessionID and strMac strings, which
 * default to empty.
 */
namespace sanguoprotocol
{
    public partial class NCSLogin
    {
        public int uid;
        public int serverid;
        public string accountID = "";
        public string sessionID = "";
        public string strMac = "";
    }
}
