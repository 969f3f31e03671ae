/*
 * Wraps RepeatBattleResult entries in a kResult list created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class RepeatBattleResultList
    {
        public List<RepeatBattleResult> kResult = new List<RepeatBattleResult>();
    }
}
