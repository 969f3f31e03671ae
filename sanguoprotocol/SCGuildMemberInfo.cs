/*
 * Wraps one GuildMemberInfo in member_self, which is null until set.
 */
namespace sanguoprotocol
{
    public partial class SCGuildMemberInfo
    {
        public GuildMemberInfo member_self;
    }
}
