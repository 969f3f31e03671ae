/*
 * Pair info request, keyed by guild id and server id.
 */
namespace sanguoprotocol
{
    public partial class CSReqGuildWarPairInfo
    {
        public uint guild_id;
        public uint server_id;
    }
}
