/*
 * Two int lists, reward ids and statuses, both starting empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCTuituRewardAsset
    {
        public List<int> kRewardID = new List<int>();
        public List<int> kStatus = new List<int>();
    }
}
