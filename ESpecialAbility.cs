/// <summary>
/// One-based special abilities an equipment gives; the names' first five letters are a prefix.
/// </summary>
public enum ESpecialAbility
{
    ESAB_None = 0,
    ESAB_Tuji = 1,
    ESAB_Yingji = 2,
    ESAB_Qiangjian = 3,
    ESAB_Guanchuansheji = 4,
}
