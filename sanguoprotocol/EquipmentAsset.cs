/*
 * Wraps a list of EquipmentAssetData entries, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EquipmentAsset
    {
        public List<EquipmentAssetData> AssetData = new List<EquipmentAssetData>();
    }
}
