/*
 * Lists the ids of players to remove, starting from an empty list.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCViewPlayerRemoveList
    {
        public List<int> playerid = new List<int>();
    }
}
