namespace sanguoprotocol
{
    public partial class SCDismissGuild
    {
    }
}
