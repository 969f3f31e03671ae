/*
 * Holds total-rank entries in a list that starts empty, plus a separate iMyRank integer.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ArenaTotalRank
    {
        public List<ArenaTotalRankData> kTotalRank = new List<ArenaTotalRankData>();
        public int iMyRank;
    }
}
