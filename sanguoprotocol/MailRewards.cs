namespace sanguoprotocol
{
    public partial class MailRewards
    {
    }
}
