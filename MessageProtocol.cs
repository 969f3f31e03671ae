/// <summary>
/// Server message types of the cards.
/// </summary>
public enum MessageProtocol
{
    MTG_UpgradeSuccess = 5130,
    MTG_AdvanceSuccess = 5131,
    MTG_AdvStarSuccess = 5132,
    MTG_StoneUpgrade = 5133,
    MTG_RecSmritiCard = 5134,
    MTG_DecomposeCard = 5135,
}
