/*
 * Request holding an unsigned player id and four strings, each defaulting to empty; strIsNew is a
 * string, not a bool.
 */
namespace sanguoprotocol
{
    public partial class CSCharActive
    {
        public uint iPlayerId;
        public string strSdkUid = "";
        public string strSdkIpv4 = "";
        public string strSdkUname = "";
        public string strIsNew = "";
    }
}
