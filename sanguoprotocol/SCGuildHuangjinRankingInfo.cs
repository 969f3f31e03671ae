namespace sanguoprotocol
{
    public partial class SCGuildHuangjinRankingInfo
    {
    }
}
