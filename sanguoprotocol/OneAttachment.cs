namespace sanguoprotocol
{
    public partial class OneAttachment
    {
    }
}
