namespace sanguoprotocol
{
    public partial class ShrinkedCard
    {
    }
}
