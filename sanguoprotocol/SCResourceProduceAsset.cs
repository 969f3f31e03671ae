/*
 * Lists resource units beside the ints giud1 to giud3. Each unit has an int valid flag, a level,
 * an unsigned harvest time, a remaining resource and an event flag, and the unit list starts
 * empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCResourceProduceAsset
    {
        public List<SCResourceProduceAsset.ResUnit> arrUnit = new List<SCResourceProduceAsset.ResUnit>();
        public int giud1;
        public int giud2;
        public int giud3;
        public partial class ResUnit
        {
            public int bValid;
            public int iLevel;
            public uint harvesttime;
            public int leftRes;
            public int iEventFlag;
        }
    }
}
