namespace sanguoprotocol
{
    public partial class Path
    {
    }
}
