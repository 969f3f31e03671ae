namespace sanguoprotocol
{
    public partial class CardTransferBloodRankingNode
    {
    }
}
