/*
 * Guild creation request with a name that defaults to empty and a pay id.
 */
namespace sanguoprotocol
{
    public partial class CSReqCreateGuild
    {
        public string guild_name = "";
        public uint pay_id;
    }
}
