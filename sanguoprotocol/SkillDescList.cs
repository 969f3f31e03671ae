namespace sanguoprotocol
{
    public partial class SkillDescList
    {
    }
}
