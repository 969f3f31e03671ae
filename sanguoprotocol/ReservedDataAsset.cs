/*
 * Holds a plain int list named Int32Data, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ReservedDataAsset
    {
        public List<int> Int32Data = new List<int>();
    }
}
