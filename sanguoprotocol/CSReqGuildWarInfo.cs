/*
 * Request for guild war info, keyed by guild id and server id.
 */
namespace sanguoprotocol
{
    public partial class CSReqGuildWarInfo
    {
        public uint guild_id;
        public uint server_id;
    }
}
