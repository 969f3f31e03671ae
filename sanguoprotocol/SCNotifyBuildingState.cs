/*
 * Wraps BuildingStateNode entries in a state_info list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCNotifyBuildingState
    {
        public List<BuildingStateNode> state_info = new List<BuildingStateNode>();
    }
}
