namespace sanguoprotocol
{
    public partial class SCTimeAdventureInit
    {
        public partial class OneTimeAdventure
        {
        }
    }
}
