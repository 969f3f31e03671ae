/// <summary>
/// Three battle modes numbered 1 to 3, from BM_Easy to BM_Hard.
/// </summary>
public enum EActivityCRGoldCardBattleMode
{
    BM_Easy = 1,
    BM_Medium,
    BM_Hard,
}
