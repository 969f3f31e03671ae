namespace sanguoprotocol
{
    public partial class MailAffixData
    {
    }
}
