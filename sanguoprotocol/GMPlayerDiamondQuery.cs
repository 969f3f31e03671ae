namespace sanguoprotocol
{
    public partial class GMPlayerDiamondQuery
    {
    }
}
