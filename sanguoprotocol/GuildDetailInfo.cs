/*
 * Describes one guild in full; its four strings start empty, and SCCreateGuild, SCGuildBaseInfo
 * and SCGuildList all carry it.
 */
namespace sanguoprotocol
{
    public partial class GuildDetailInfo
    {
        public uint id;
        public string name = "";
        public uint level;
        public string master_name = "";
        public uint mem_count;
        public uint ranking;
        public string desc = "";
        public uint total_fighting;
        public uint exp;
        public uint money;
        public string notice = "";
    }
}
