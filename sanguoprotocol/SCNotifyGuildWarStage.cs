/*
 * Wraps one GuildWarGlobalInfo reference in season_info, which is null until assigned.
 */
namespace sanguoprotocol
{
    public partial class SCNotifyGuildWarStage
    {
        public GuildWarGlobalInfo season_info;
    }
}
