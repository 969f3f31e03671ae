namespace sanguoprotocol
{
    public partial class SCCardTransferInfo
    {
    }
}
