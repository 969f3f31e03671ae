/*
 * Wraps RepeatChallengeResult entries in a kResult list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class RepeatChallengeResultList
    {
        public List<RepeatChallengeResult> kResult = new List<RepeatChallengeResult>();
    }
}
