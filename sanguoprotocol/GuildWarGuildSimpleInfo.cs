/*
 * Summarizes one guild for guild war lists: on top of level, member count, rank and fighting, it
 * adds server_id and backup_flag.
 */
namespace sanguoprotocol
{
    public partial class GuildWarGuildSimpleInfo
    {
        public uint guild_id;
        public uint server_id;
        public string guild_name = "";
        public uint level;
        public uint mem_count;
        public uint rank;
        public uint total_fighting;
        public uint backup_flag;
    }
}
