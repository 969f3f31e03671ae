namespace sanguoprotocol
{
    public partial class SCPVPBattleRankInfo
    {
    }
}
