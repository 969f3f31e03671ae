/*
 * Request carrying a prototype and a unit index, both integers.
 */
namespace sanguoprotocol
{
    public partial class CSOpenResUnit
    {
        public int prototype;
        public int unitindex;
    }
}
