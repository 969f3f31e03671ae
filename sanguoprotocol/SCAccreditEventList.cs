namespace sanguoprotocol
{
    public partial class SCAccreditEventList
    {
    }
}
