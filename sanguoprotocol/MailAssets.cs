namespace sanguoprotocol
{
    public partial class MailAssets
    {
    }
}
