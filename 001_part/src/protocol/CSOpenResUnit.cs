namespace sanguoprotocol
{
    public partial class CSOpenResUnit
    {
    }
}
