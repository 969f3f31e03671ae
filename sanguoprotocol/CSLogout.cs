namespace sanguoprotocol
{
    public partial class CSLogout
    {
    }
}
