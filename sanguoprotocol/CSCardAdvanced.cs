/*
 * Request naming one card guid and a sacrifice guid list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class CSCardAdvanced
    {
        public int prototype;
        public int advcardguid;
        public List<int> sacrificeCardList = new List<int>();
    }
}
