/*
 * Holds one guild's ranking line: ID, name, rank, round wins, wins and battle count.
 */
namespace sanguoprotocol
{
    public partial class GuildWarGuildScore
    {
        public uint guild_id;
        public string guild_name = "";
        public uint rank;
        public uint round_win;
        public uint win_count;
        public uint battle_count;
    }
}
