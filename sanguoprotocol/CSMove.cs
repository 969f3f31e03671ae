/*
 * Move request: current and destination x and z positions as floats, plus map and prototype ids.
 */
namespace sanguoprotocol
{
    public partial class CSMove
    {
        public int prototype;
        public float posx;
        public float posz;
        public float destposx;
        public float destposz;
        public int mapid;
    }
}
