/*
 * Holds a challenge count and three lists of index-value nodes, each created empty so none is null
 * after construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ChallengeDataAsset
    {
        public int iChallengeCount;
        public List<ChallengeDataNode> ChallengeItems = new List<ChallengeDataNode>();
        public List<ChallengeDataNode> ChallengeLevels = new List<ChallengeDataNode>();
        public List<ChallengeDataNode> ChallengeMaxLevelRecords = new List<ChallengeDataNode>();
    }
}
