namespace sanguoprotocol
{
    public partial class SCGainRewardJubaopen
    {
    }
}
