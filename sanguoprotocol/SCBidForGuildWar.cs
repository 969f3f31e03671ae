namespace sanguoprotocol
{
    public partial class SCBidForGuildWar
    {
    }
}
