namespace sanguoprotocol
{
    public partial class GuildWarBattleRlt
    {
    }
}
