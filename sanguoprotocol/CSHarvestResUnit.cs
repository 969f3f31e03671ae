/*
 * Request carrying a prototype and the index of one unit.
 */
namespace sanguoprotocol
{
    public partial class CSHarvestResUnit
    {
        public int prototype;
        public int unitindex;
    }
}
