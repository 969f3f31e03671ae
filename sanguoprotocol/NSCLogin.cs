/*
 * Carries login fields that share the names uid, serverid, strMac, accountID and jsonParam with
 * NCSLogin and NEnterGame, and adds aid and playerid.
 */
namespace sanguoprotocol
{
    public partial class NSCLogin
    {
        public int uid;
        public int aid;
        public int playerid;
        public int serverid;
        public string strMac = "";
        public string accountID = "";
        public string jsonParam = "";
    }
}
