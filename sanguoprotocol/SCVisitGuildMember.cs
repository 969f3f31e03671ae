/*
 * The visited member's name, which starts empty, and the unsigned junling obtained.
 */
namespace sanguoprotocol
{
    public partial class SCVisitGuildMember
    {
        public string visited_name = "";
        public uint obtained_junling;
    }
}
