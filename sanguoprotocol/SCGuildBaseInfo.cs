/*
 * Wraps one GuildDetailInfo reference, which is null until assigned.
 */
namespace sanguoprotocol
{
    public partial class SCGuildBaseInfo
    {
        public GuildDetailInfo guild_info;
    }
}
