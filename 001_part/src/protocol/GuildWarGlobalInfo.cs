namespace sanguoprotocol
{
    public partial class GuildWarGlobalInfo
    {
        public uint guild_war_idx;
        public uint round_idx;
    }
}
