/*
 * Holds one activity ID with its count; both default to zero.
 */
namespace sanguoprotocol
{
    public partial class EquipmentActivityData
    {
        public int ActivityID;
        public int Count;
    }
}
