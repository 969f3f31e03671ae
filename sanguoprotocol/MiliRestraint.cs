namespace sanguoprotocol
{
    public partial class MiliRestraint
    {
    }
}
