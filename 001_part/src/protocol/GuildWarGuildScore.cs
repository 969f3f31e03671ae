namespace sanguoprotocol
{
    public partial class GuildWarGuildScore
    {
    }
}
