namespace sanguoprotocol
{
    public partial class SCGuildWarGuildBattleInfo
    {
    }
}
