namespace sanguoprotocol
{
    public partial class AccreditMapNode
    {
    }
}
