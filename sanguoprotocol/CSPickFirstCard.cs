namespace sanguoprotocol
{
    public partial class CSPickFirstCard
    {
    }
}
