/*
 * Nests GMOnePlayerDiamondQueryResult, one record with a server ID, an action string that defaults
 * to empty, three diamond counts and a ulong time.
 */
namespace sanguoprotocol
{
    public partial class GMPlayerDiamondQueryResult
    {
        public partial class GMOnePlayerDiamondQueryResult
        {
            public int nServerID;
            public string strActionType = "";
            public int nUseDiamond;
            public int nGotDiamond;
            public int nRemainDiamond;
            public ulong nTime;
        }
    }
}
