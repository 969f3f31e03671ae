/*
 * Records one guild war feed item between two guilds, each given by ID and name, plus an extra
 * data value.
 */
namespace sanguoprotocol
{
    public partial class GuildWarBattleFeed
    {
        public uint op_type;
        public uint time;
        public uint guild_id_1;
        public uint guild_id_2;
        public string name_1 = "";
        public string name_2 = "";
        public uint extra_data;
    }
}
