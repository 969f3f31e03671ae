/*
 * Request setting an integer Priority for the troop at troopindex.
 */
namespace sanguoprotocol
{
    public partial class CSTroopsSetSkillPriority
    {
        public int troopindex;
        public int Priority;
    }
}
