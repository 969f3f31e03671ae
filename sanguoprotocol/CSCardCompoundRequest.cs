namespace sanguoprotocol
{
    public partial class CSCardCompoundRequest
    {
    }
}
