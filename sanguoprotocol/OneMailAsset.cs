namespace sanguoprotocol
{
    public partial class OneMailAsset
    {
    }
}
