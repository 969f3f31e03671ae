namespace sanguoprotocol
{
    public partial class SSNotifyGuildWarBattleRlt
    {
    }
}
