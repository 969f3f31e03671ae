/*
 * Holds an id and a parameter list that starts empty, not null.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class ActivityPlayerData
    {
        public int iID;
        public List<int> iParam = new List<int>();
    }
}
