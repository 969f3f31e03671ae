/// <summary>
/// Activity type of the specified-card gold card activity (table type 5808).
/// </summary>
public enum GoldCardActivityType
{
    AD_CR_GOLD_CARD = 5808,
}
