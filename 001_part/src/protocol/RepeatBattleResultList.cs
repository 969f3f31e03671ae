namespace sanguoprotocol
{
    public partial class RepeatBattleResultList
    {
    }
}
