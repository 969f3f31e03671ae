namespace sanguoprotocol
{
    public partial class AccreditCardRequestNode
    {
    }
}
