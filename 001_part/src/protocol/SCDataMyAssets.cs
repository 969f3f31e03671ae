using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataMyAssets
    {
        public List<int> nStone = new List<int>();
    }
}
