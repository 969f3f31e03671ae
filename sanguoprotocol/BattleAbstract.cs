namespace sanguoprotocol
{
    public partial class BattleAbstract
    {
    }
}
