namespace sanguoprotocol
{
    public partial class CSStartPvP
    {
    }
}
