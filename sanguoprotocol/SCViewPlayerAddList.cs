/*
 * Lists the remote players that changed, starting from an empty list.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCViewPlayerAddList
    {
        public List<RemotePlayerInfo> changedlist = new List<RemotePlayerInfo>();
    }
}
