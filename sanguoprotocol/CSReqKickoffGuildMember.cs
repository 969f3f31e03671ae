/*
 * Request naming the guild member uid to kick off.
 */
namespace sanguoprotocol
{
    public partial class CSReqKickoffGuildMember
    {
        public uint member_uid;
    }
}
