/*
 * State of one building: unsigned ids, state values and counts for sides a and b, plus a
 * BuildingConquereState that stays null until assigned.
 */
namespace sanguoprotocol
{
    public partial class BuildingStateNode
    {
        public uint building_id;
        public uint building_state;
        public uint building_state_left_time;
        public uint owner_guild_id;
        public uint guild_id_a;
        public uint guild_id_b;
        public uint player_count_a;
        public uint player_count_b;
        public BuildingConquereState conquere_info;
    }
}
