namespace sanguoprotocol
{
    public partial class MailForm
    {
    }
}
