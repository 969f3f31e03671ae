/// <summary>
/// Shop kinds of the secret market screen.
/// </summary>
public class eSMarketShopType
{
    public const int STT_GUILD_SHOP = 2;
}
