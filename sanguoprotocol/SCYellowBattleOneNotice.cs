namespace sanguoprotocol
{
    public partial class SCYellowBattleOneNotice
    {
    }
}
