/// <summary>
/// Sub-sub type with one value, ESST_SHOP_MONEY, numbered 4.
/// </summary>
public enum ESubSubType
{
    ESST_SHOP_MONEY = 4,
}
