namespace sanguoprotocol
{
    public partial class SSNotifyGuildWarPlayerState
    {
    }
}
