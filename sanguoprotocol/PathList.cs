namespace sanguoprotocol
{
    public partial class PathList
    {
    }
}
