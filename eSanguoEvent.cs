/// <summary>
/// Game events of the shop and the player's level.
/// </summary>
public enum eSanguoEvent
{
    SE_LEVEL_UPDATE = 70,
    SE_ShopOneGoodsBought = 71,
    SE_RedeemGoods = 72,
    SE_BuyGameMoneyGoods = 73,
    SE_PaySuccess = 74,
}
