namespace sanguoprotocol
{
    public partial class CSReqCompleteEvent
    {
    }
}
