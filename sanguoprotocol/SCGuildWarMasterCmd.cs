/*
 * Wraps one GuildWarMasterCmdNode reference, which starts null.
 */
namespace sanguoprotocol
{
    public partial class SCGuildWarMasterCmd
    {
        public GuildWarMasterCmdNode cmd;
    }
}
