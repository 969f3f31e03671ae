namespace sanguoprotocol
{
    public partial class SCYellowBattleNotices
    {
    }
}
