namespace sanguoprotocol
{
    public partial class GMDealResult
    {
    }
}
