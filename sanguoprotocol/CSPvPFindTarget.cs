/*
 * Request with a prototype, a PvP type and a target id as integers.
 */
namespace sanguoprotocol
{
    public partial class CSPvPFindTarget
    {
        public int prototype;
        public int pvptype;
        public int targetid;
    }
}
