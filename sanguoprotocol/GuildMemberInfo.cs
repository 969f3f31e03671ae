/*
 * Describes one guild member with a title code, a fighting value, total and current contribution,
 * and two uint time fields.
 */
namespace sanguoprotocol
{
    public partial class GuildMemberInfo
    {
        public uint uid;
        public string name = "";
        public uint title;
        public uint fighting;
        public uint total_contribution;
        public uint cur_contribution;
        public uint last_online_time;
        public uint last_donate_time;
    }
}
