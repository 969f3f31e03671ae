/*
 * Describes one guild applicant with a uid, a name that defaults to empty and three unsigned
 * counters.
 */
namespace sanguoprotocol
{
    public partial class GuildApplicantInfo
    {
        public uint uid;
        public string name = "";
        public uint level;
        public uint total_contribution;
        public uint friend_warrior;
    }
}
