namespace sanguoprotocol
{
    public partial class SSReqGuildWarAct
    {
    }
}
