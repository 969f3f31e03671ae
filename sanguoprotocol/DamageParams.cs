namespace sanguoprotocol
{
    public partial class DamageParams
    {
    }
}
