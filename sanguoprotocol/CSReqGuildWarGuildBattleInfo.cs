namespace sanguoprotocol
{
    public partial class CSReqGuildWarGuildBattleInfo
    {
    }
}
