namespace sanguoprotocol
{
    public partial class SCPositionAsset
    {
    }
}
