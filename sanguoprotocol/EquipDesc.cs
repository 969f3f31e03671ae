/*
 * Describes one equipment piece by csvid and a float position, with an EquipGrowth list that
 * starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class EquipDesc
    {
        public int csvid;
        public float posx;
        public float posy;
        public List<EquipGrowth> growth = new List<EquipGrowth>();
    }
}
