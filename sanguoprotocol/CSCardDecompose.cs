/*
 * Request carrying a prototype and a list of card guids that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class CSCardDecompose
    {
        public int prototype;
        public List<int> cardguid = new List<int>();
    }
}
