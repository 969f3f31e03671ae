/// <summary>
/// A condition on a magic weapon; true when the weapon matches.
/// </summary>
public interface IMagicWeaponFilter
{
    bool Filter(MagicWeapon weapon);
}
