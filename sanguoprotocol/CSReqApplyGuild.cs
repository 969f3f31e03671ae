/*
 * Guild request carrying a guild id and an unsigned operation type.
 */
namespace sanguoprotocol
{
    public partial class CSReqApplyGuild
    {
        public uint guild_id;
        public uint op_type;
    }
}
