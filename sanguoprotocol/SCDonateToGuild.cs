/*
 * Reports guild_level and guild_exp as two unsigned values.
 */
namespace sanguoprotocol
{
    public partial class SCDonateToGuild
    {
        public uint guild_level;
        public uint guild_exp;
    }
}
