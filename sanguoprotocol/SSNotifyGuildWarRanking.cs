namespace sanguoprotocol
{
    public partial class SSNotifyGuildWarRanking
    {
    }
}
