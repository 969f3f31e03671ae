namespace sanguoprotocol
{
    public partial class SCYellowBattlePlayerInfo
    {
    }
}
