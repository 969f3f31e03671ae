namespace sanguoprotocol
{
    public partial class SCAccreditCardInfo
    {
    }
}
