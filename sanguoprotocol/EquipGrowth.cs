/*
 * Pairs an int type code with a float value; EquipDesc.growth holds these.
 */
namespace sanguoprotocol
{
    public partial class EquipGrowth
    {
        public int type;
        public float value;
    }
}
