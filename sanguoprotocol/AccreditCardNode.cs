namespace sanguoprotocol
{
    public partial class AccreditCardNode
    {
    }
}
