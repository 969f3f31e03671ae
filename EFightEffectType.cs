/// <summary>
/// Fight effect types; only FET_AURA_TROOP_BUFFS, numbered 20, is declared.
/// </summary>
public enum EFightEffectType
{
    FET_AURA_TROOP_BUFFS = 20,
}
