/*
 * Answers a platform account query with the account ID and an int list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GMPlatformAccountQueryResult
    {
        public string strAccountID = "";
        public List<int> kServerPlayerList = new List<int>();
    }
}
