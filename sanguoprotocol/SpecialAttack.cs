namespace sanguoprotocol
{
    public partial class SpecialAttack
    {
        public partial class Item
        {
        }
    }
}
