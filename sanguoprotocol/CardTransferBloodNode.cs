namespace sanguoprotocol
{
    public partial class CardTransferBloodNode
    {
    }
}
