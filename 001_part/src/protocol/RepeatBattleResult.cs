namespace sanguoprotocol
{
    public partial class RepeatBattleResult
    {
    }
}
