/// <summary>
/// Battle modes matching EActivityCRGoldCardBattleMode value for value, 1 to 3.
/// </summary>
public enum EActivityGoldCardBattleMode
{
    BM_Easy = 1,
    BM_Medium,
    BM_Hard,
}
