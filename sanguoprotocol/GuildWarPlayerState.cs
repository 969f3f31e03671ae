/*
 * Tracks one player's guild war state: a state code with its time left, from and to building IDs,
 * a target, fighting, tired_layer, and counts of wins, battles and bought battles.
 */
namespace sanguoprotocol
{
    public partial class GuildWarPlayerState
    {
        public uint player_id;
        public uint guild_id;
        public string player_name = "";
        public uint state;
        public uint state_left_time;
        public uint from_building_id;
        public uint to_building_id;
        public uint target_id;
        public uint fighting;
        public uint tired_layer;
        public uint win_count;
        public uint battle_count;
        public uint buy_battle_count;
    }
}
