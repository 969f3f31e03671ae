namespace sanguoprotocol
{
    public partial class GMLoginResult
    {
    }
}
