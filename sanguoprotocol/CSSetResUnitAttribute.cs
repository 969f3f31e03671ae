/*
 * Request setting a level on the unit at unitindex, along with a prototype.
 */
namespace sanguoprotocol
{
    public partial class CSSetResUnitAttribute
    {
        public int prototype;
        public int unitindex;
        public int level;
    }
}
