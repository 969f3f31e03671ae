/*
 * Pairs a card ID with a weapon ID for one repeated battle result.
 */
namespace sanguoprotocol
{
    public partial class RepeatBattleResult
    {
        public int iCardID;
        public int iWeaponID;
    }
}
