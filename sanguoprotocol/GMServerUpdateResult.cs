namespace sanguoprotocol
{
    public partial class GMServerUpdateResult
    {
    }
}
