namespace sanguoprotocol
{
    public partial class GMMailFileCreate
    {
    }
}
