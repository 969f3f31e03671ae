/*
 * Wraps a list of activity id and type entries that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ActivityInfo
    {
        public List<ActivityInfoData> kActivityInfo = new List<ActivityInfoData>();
    }
}
