/*
 * Wraps a list of EquipmentDeployData placements, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EquipmentDeployAsset
    {
        public List<EquipmentDeployData> DeployData = new List<EquipmentDeployData>();
    }
}
