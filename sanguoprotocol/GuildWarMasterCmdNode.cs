/*
 * Names one building ID together with the time its command was sent.
 */
namespace sanguoprotocol
{
    public partial class GuildWarMasterCmdNode
    {
        public uint building_id;
        public uint send_time;
    }
}
