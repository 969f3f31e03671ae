using System.Collections.Generic;

namespace sanguoprotocol
{
    // The chapter reward chests as SYSLevelSystem reads them from message 42: the chest ids
    // (CSVTuituReward) and their states, index for index (1 not reached, 2 claimable, 3 claimed).
    public partial class SCTuituRewardAsset
    {
        public List<int> kRewardID = new List<int>();
        public List<int> kStatus = new List<int>();
    }
}
