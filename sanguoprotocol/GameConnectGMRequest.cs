namespace sanguoprotocol
{
    public partial class GameConnectGMRequest
    {
    }
}
