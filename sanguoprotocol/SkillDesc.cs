namespace sanguoprotocol
{
    public partial class SkillDesc
    {
    }
}
