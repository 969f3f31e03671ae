/*
 * Places one equipment type at a float x,y position; both coordinates default to zero.
 */
namespace sanguoprotocol
{
    public partial class EquipmentDeployData
    {
        public int EquipmentTypeID;
        public float fPosx;
        public float fPosy;
    }
}
