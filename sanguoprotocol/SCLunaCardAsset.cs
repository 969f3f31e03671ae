/*
 * Wraps SCLunaCardData entries in a list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCLunaCardAsset
    {
        public List<SCLunaCardData> kLunaCardDatas = new List<SCLunaCardData>();
    }
}
