/*
 * Wraps a FriendData list, the same entry type FriendAesst uses, created empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class FriendReqList
    {
        public List<FriendData> kFriendReqList = new List<FriendData>();
    }
}
