/*
 * Holds one unsigned guild tech level value.
 */
namespace sanguoprotocol
{
    public partial class SCGetGuildTech
    {
        public uint guild_tech_level;
    }
}
