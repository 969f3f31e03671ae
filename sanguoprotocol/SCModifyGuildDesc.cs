namespace sanguoprotocol
{
    public partial class SCModifyGuildDesc
    {
    }
}
