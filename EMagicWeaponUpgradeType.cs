/// <summary>
/// Magic weapon upgrade kinds: NW_Upgrade_normal is 0, NW_Upgrade_vip1 is 1.
/// </summary>
public enum EMagicWeaponUpgradeType
{
    NW_Upgrade_normal = 0,
    NW_Upgrade_vip1 = 1,
}
