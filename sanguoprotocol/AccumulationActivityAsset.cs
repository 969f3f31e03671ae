/*
 * Holds accumulation records in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class AccumulationActivityAsset
    {
        public List<AccumulationActivityPlayerData> kAccumulationActivityAsset = new List<AccumulationActivityPlayerData>();
    }
}
