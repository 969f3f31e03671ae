namespace sanguoprotocol
{
    public partial class GuildWarGuildScore
    {
        public uint guild_id;
    }
}
