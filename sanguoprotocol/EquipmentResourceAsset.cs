/*
 * Holds seven separate int counters: Ticket, three Stone tiers and three Wood tiers, all
 * defaulting to zero.
 */
namespace sanguoprotocol
{
    public partial class EquipmentResourceAsset
    {
        public int Ticket;
        public int Stone;
        public int StoneMid;
        public int StoneSuper;
        public int Wood;
        public int WoodMid;
        public int WoodSuper;
    }
}
