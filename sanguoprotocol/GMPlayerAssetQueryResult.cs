/*
 * Answers a player asset query with a list of nested GMOnePlayerAsset entries; each entry stores
 * its asset type as a plain int and has both a numeric value and a string value, the string
 * defaulting to empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class GMPlayerAssetQueryResult
    {
        public int nPlayerID;
        public List<GMPlayerAssetQueryResult.GMOnePlayerAsset> kPlayerAssetList = new List<GMPlayerAssetQueryResult.GMOnePlayerAsset>();
        public partial class GMOnePlayerAsset
        {
            public int ePlayerAssetType;
            public int nValue;
            public string strValue = "";
        }
    }
}
