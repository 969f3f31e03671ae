namespace sanguoprotocol
{
    public partial class SCApplyGuild
    {
    }
}
