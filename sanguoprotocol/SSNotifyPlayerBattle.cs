namespace sanguoprotocol
{
    public partial class SSNotifyPlayerBattle
    {
    }
}
