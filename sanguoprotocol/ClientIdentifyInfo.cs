namespace sanguoprotocol
{
    public partial class ClientIdentifyInfo
    {
    }
}
