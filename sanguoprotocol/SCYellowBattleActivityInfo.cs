namespace sanguoprotocol
{
    public partial class SCYellowBattleActivityInfo
    {
    }
}
