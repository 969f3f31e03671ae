/*
 * Request naming the guild member uid to visit.
 */
namespace sanguoprotocol
{
    public partial class CSReqVisitGuildMember
    {
        public uint visiting_uid;
    }
}
