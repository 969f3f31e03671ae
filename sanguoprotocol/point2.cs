namespace sanguoprotocol
{
    public partial class point2
    {
    }
}
