namespace sanguoprotocol
{
    public partial class SCCardTransferBloodRankingList
    {
    }
}
