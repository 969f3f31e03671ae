namespace sanguoprotocol
{
    public partial class GMCommand
    {
    }
}
