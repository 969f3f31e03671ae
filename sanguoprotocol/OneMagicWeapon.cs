/*
 * Describes one magic weapon by guid, csvID, formulaID and enhanceLev, plus three int lists:
 * baseAttrs, ultraAttrs and ultraExps.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class OneMagicWeapon
    {
        public int guid;
        public int csvID;
        public int formulaID;
        public int enhanceLev;
        public List<int> baseAttrs = new List<int>();
        public List<int> ultraAttrs = new List<int>();
        public List<int> ultraExps = new List<int>();
    }
}
