namespace sanguoprotocol
{
    public partial class GMLoginRequest
    {
    }
}
