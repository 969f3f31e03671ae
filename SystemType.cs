/// <summary>
/// Open bit of the magic weapon improve screen.
/// </summary>
public enum SystemType
{
    ST_MagicWeaponImproveCorrespond = 31,
}
