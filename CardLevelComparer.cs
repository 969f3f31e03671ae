
/// <summary>
/// Orders card guids by level in the chosen direction. Compare returns false and leaves bCanSwap
/// unchanged when either guid has no card or both levels match. Otherwise it returns true, with
/// bCanSwap set when the back card should go first, e.g. small-in-front with levels 9 then 4 swaps.
/// </summary>
public class CardLevelComparer : ICardComparer
{
    public CardLevelComparer(LEVEL_SORT_TYPE eLST)
    {
        m_eLST = eLST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        if(null == kFrontCard || null == kBackCard)
        {
            return false;
        }

        int nFrontLvl = kFrontCard.GetLevel();
        int nBackLvl = kBackCard.GetLevel();

        if (nFrontLvl == nBackLvl)
        {
            return false;
        }

        if ((m_eLST== LEVEL_SORT_TYPE.LST_BIG_IN_FRONT && nBackLvl > nFrontLvl) ||
           (m_eLST == LEVEL_SORT_TYPE.LST_SML_IN_FRONT && nBackLvl < nFrontLvl))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum LEVEL_SORT_TYPE
    {
        LST_BIG_IN_FRONT = 0,
        LST_SML_IN_FRONT
    };

    private LEVEL_SORT_TYPE m_eLST = LEVEL_SORT_TYPE.LST_BIG_IN_FRONT;
}
