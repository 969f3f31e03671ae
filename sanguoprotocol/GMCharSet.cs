namespace sanguoprotocol
{
    public partial class GMCharSet
    {
    }
}
