/*
 * One player's destination x and z, with a zhanLevel value.
 */
namespace sanguoprotocol
{
    public partial class SCViewPositionDiffData
    {
        public int playerid;
        public float destposx;
        public float destposz;
        public int zhanLevel;
    }
}
