namespace sanguoprotocol
{
    public partial class GMPlayerCardQuery
    {
    }
}
