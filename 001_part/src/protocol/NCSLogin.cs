namespace sanguoprotocol
{
    public partial class NCSLogin
    {
    }
}
