/*
 * Holds an int list named IntFlag, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class LimitAsset
    {
        public List<int> IntFlag = new List<int>();
    }
}
