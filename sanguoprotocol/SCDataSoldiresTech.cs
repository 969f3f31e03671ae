/*
 * Lists nested OneSoldireTech records, each holding a level, in a list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataSoldiresTech
    {
        public List<SCDataSoldiresTech.OneSoldireTech> soldires = new List<SCDataSoldiresTech.OneSoldireTech>();
        public partial class OneSoldireTech
        {
            public int level;
        }
    }
}
