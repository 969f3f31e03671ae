/*
 * Carries the fields for entering the game, including bDebug stored as an int and a jsonParam
 * string that defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class NEnterGame
    {
        public int uid;
        public int playerid;
        public int bDebug;
        public int serverid;
        public string accountID = "";
        public string jsonParam = "";
    }
}
