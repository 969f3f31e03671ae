using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCViewPlayerRemoveList
    {
        public List<uint> playerid = new List<uint>();
    }
}
