namespace sanguoprotocol
{
    public partial class SCNotifyEventShow
    {
    }
}
