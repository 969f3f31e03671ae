/*
 * Records one battle between two player ids, along with the winner id.
 */
namespace sanguoprotocol
{
    public partial class BuildingBattlePairNode
    {
        public string battle_id = "";
        public uint player_id_A;
        public uint player_id_B;
        public uint winner_id;
    }
}
