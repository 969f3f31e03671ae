/// <summary>
/// Guide type enum whose only value, GT_EquipmentSet, is 0.
/// </summary>
public enum GUIDE_TYPE
{
    GT_EquipmentSet = 0
}
