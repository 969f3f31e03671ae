namespace sanguoprotocol
{
    public partial class CSSoldireTechUpgrade
    {
    }
}
