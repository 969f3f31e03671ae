/*
 * Describes one equipment type with a state flag and an AttributeLevel int list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EquipmentAssetData
    {
        public int EquipmentTypeID;
        public int StateFlag;
        public List<int> AttributeLevel = new List<int>();
    }
}
