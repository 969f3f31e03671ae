namespace sanguoprotocol
{
    public partial class SCCardTransferBloodFeedList
    {
    }
}
