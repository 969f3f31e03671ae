namespace sanguoprotocol
{
    public partial class SSNotifyGuildWarStage
    {
    }
}
