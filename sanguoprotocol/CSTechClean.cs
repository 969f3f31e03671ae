namespace sanguoprotocol
{
    public partial class CSTechClean
    {
    }
}
