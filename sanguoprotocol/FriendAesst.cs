/*
 * Wraps a list of FriendData entries under the field kFriendAesst, created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class FriendAesst
    {
        public List<FriendData> kFriendAesst = new List<FriendData>();
    }
}
