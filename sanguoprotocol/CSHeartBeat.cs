namespace sanguoprotocol
{
    public partial class CSHeartBeat
    {
    }
}
