/*
 * Request naming two guilds, a and b, by unsigned id.
 */
namespace sanguoprotocol
{
    public partial class CSReqGuildWarBattleFeed
    {
        public uint guild_id_a;
        public uint guild_id_b;
    }
}
