namespace sanguoprotocol
{
    public partial class GMPlayerCardQueryResult
    {
    }
}
