/// <summary>
/// The card shop's status values; CARD_SHOP_ALL_GREY is the last and the count of status objects.
/// </summary>
public enum CardShopIDStatus
{
    CARD_SHOP_ALL_GREY = 3
}
