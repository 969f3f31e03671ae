namespace sanguoprotocol
{
    public partial class SCTuituRewardAsset
    {
    }
}
