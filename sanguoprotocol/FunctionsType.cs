/*
 * Numbers two function kinds starting at 1, so a value of zero matches no member.
 */
namespace sanguoprotocol
{
    public enum FunctionsType
    {
        FT_SHOP = 1,
        FT_BOSS = 2,
    }
}
