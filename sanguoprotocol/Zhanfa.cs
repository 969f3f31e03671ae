namespace sanguoprotocol
{
    public partial class Zhanfa
    {
        public partial class Item
        {
        }
    }
}
