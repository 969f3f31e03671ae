/*
 * Asks for one player's assets and lists the requested asset types as plain ints.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GMPlayerAssetQuery
    {
        public int nPlayerID;
        public List<int> kAssetTypeList = new List<int>();
    }
}
