namespace sanguoprotocol
{
    public partial class GuildHuangjinRankingNode
    {
    }
}
