/*
 * Four unsigned values: conquere player count, left and total length, and speed.
 */
namespace sanguoprotocol
{
    public partial class BuildingConquereState
    {
        public uint conquere_player_count;
        public uint left_length;
        public uint total_length;
        public uint speed;
    }
}
