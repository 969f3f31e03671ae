namespace sanguoprotocol
{
    // One battle of a level repeat (message 105) as UITuituRepeatBattleResult shows it: the card
    // it gave and the weapon it dropped (0 for none).
    public partial class RepeatBattleResult
    {
        public int iCardID;
        public int iWeaponID;
    }
}
