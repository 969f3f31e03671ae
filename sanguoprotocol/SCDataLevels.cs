/*
 * Holds three int lists, normalopen, normalstars and hellstars, each created empty on
 * construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCDataLevels
    {
        public List<int> normalopen = new List<int>();
        public List<int> normalstars = new List<int>();
        public List<int> hellstars = new List<int>();
    }
}
