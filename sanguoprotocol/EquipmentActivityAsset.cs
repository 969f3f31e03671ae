/*
 * Wraps a list of EquipmentActivityData entries that starts empty, never null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EquipmentActivityAsset
    {
        public List<EquipmentActivityData> Data = new List<EquipmentActivityData>();
    }
}
