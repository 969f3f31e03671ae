/*
 * Carries a season ID, a point total, three bool flags and a battle record list of CompetitorData,
 * which starts empty rather than null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class CompetitorInfo
    {
        public int iSeasonID;
        public int iPoint;
        public bool bOpen;
        public bool bResultShow;
        public bool bFinalsOpen;
        public List<CompetitorData> kBattleRecord = new List<CompetitorData>();
    }
}
