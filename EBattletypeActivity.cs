/// <summary>
/// Activity battle type with one value, EBA_Cunzhuang, numbered 1.
/// </summary>
public enum EBattletypeActivity
{
    EBA_Cunzhuang = 1,
}
