namespace sanguoprotocol
{
    public partial class SCQuitGuild
    {
    }
}
