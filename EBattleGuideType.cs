/// <summary>
/// Six battle guide kinds numbered from 0, with BGT_Count holding their number, 6.
/// </summary>
public enum EBattleGuideType
{
    BGT_CardSoul,
    BGT_TechPower,
    BGT_FreeCard,
    BGT_Retinue,
    BGT_Warrior,
    BGT_Strategy,
    BGT_Count,
}
