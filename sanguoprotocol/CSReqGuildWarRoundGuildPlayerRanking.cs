namespace sanguoprotocol
{
    public partial class CSReqGuildWarRoundGuildPlayerRanking
    {
    }
}
