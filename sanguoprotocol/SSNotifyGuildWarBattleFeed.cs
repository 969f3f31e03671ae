namespace sanguoprotocol
{
    public partial class SSNotifyGuildWarBattleFeed
    {
    }
}
