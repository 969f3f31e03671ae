namespace sanguoprotocol
{
    public partial class SCGuildWarRoundGuildPlayerRanking
    {
    }
}
