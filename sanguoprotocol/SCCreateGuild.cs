/*
 * Wraps one GuildDetailInfo reference, which starts null until assigned.
 */
namespace sanguoprotocol
{
    public partial class SCCreateGuild
    {
        public GuildDetailInfo guild_info;
    }
}
