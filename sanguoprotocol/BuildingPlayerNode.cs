/*
 * Describes a player at a building: unsigned ids and stats, plus a name that defaults to empty.
 */
namespace sanguoprotocol
{
    public partial class BuildingPlayerNode
    {
        public uint player_id;
        public uint guild_id;
        public string player_name = "";
        public uint avatar_id;
        public uint guild_title;
        public uint fighting;
        public uint tired_layer;
    }
}
