namespace sanguoprotocol
{
    public partial class IdentifyInfo
    {
    }
}
