/*
 * Requests guild info for one unsigned guild id.
 */
namespace sanguoprotocol
{
    public partial class CSReqGlobalGuildInfo
    {
        public uint guild_id;
    }
}
