/*
 * Holds an int list named iInviteState, created empty on construction.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class InviteAesst
    {
        public List<int> iInviteState = new List<int>();
    }
}
