/*
 * Holds one player's guild war ranking line with player and guild IDs and names; both names
 * default to empty.
 */
namespace sanguoprotocol
{
    public partial class GuildWarPlayerScore
    {
        public uint player_id;
        public uint guild_id;
        public string player_name = "";
        public string guild_name = "";
        public uint rank;
        public uint round_win;
        public uint win_count;
        public uint battle_count;
    }
}
