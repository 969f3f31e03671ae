/*
 * Reports one adventure ID with a list of int results, created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCAdventureResult
    {
        public int nAdventureID;
        public List<int> nAdventureResultList = new List<int>();
    }
}
