namespace sanguoprotocol
{
    public partial class CompetitorInfo
    {
    }
}
