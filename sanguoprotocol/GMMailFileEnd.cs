namespace sanguoprotocol
{
    public partial class GMMailFileEnd
    {
    }
}
