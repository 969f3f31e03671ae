namespace sanguoprotocol
{
    public partial class GuildWarGuildRanking
    {
    }
}
