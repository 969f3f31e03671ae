/*
 * Carries guild member entries in a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCReqGuildMemberList
    {
        public List<GuildMemberInfo> members = new List<GuildMemberInfo>();
    }
}
