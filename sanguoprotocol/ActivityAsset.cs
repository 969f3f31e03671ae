/*
 * Wraps a list of per-activity player records that starts empty rather than null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ActivityAsset
    {
        public List<ActivityPlayerData> kActivityAsset = new List<ActivityPlayerData>();
    }
}
