namespace sanguoprotocol
{
    public partial class CSReqAccreditCard
    {
    }
}
