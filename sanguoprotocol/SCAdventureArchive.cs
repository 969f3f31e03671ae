/*
 * Holds adventure progress: arrCardAdventureFlag, a byte array that starts null; two top values;
 * and a list of nested SCOneTimeAdventure records, each pairing an ID with an interval.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCAdventureArchive
    {
        public byte[] arrCardAdventureFlag;
        public int nTopForceAdventure;
        public int nTopTaskAdventure;
        public List<SCAdventureArchive.SCOneTimeAdventure> kSCOneTimeAdventure = new List<SCAdventureArchive.SCOneTimeAdventure>();
        public partial class SCOneTimeAdventure
        {
            public int nAdventureID;
            public int nInterval;
        }
    }
}
