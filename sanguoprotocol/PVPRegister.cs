namespace sanguoprotocol
{
    public partial class PVPRegister
    {
    }
}
