namespace sanguoprotocol
{
    public partial class CSReqGetCompleteEventRewards
    {
    }
}
