/// <summary>
/// Shop tabs (CSV nType).
/// </summary>
public enum ShopType
{
    ST_Gear = 1,
    ST_CardSoul,
    ST_TechPoint,
    ST_Junling,
}
