/*
 * Holds three float values: force, intelligence and troops.
 */
namespace sanguoprotocol
{
    public partial class SCPvPInfo
    {
        public float force;
        public float intelligence;
        public float troops;
    }
}
