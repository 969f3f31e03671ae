/*
 * Wraps a BattleData with outcome values and an integer list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class BattleInfo
    {
        public BattleData battledata;
        public bool bWin;
        public int iGetStar;
        public int iround;
        public List<int> iparam = new List<int>();
    }
}
