
/// <summary>
/// Orders card guids by military type, compared as an int, in the chosen direction. Compare returns
/// false and leaves bCanSwap unchanged when either guid has no card or both types match. Otherwise
/// it returns true, with bCanSwap set when the order is wrong, e.g. big-in-front with types 1 then
/// 3 swaps.
/// </summary>
public class CardMilitypeComparer : ICardComparer
{
    public CardMilitypeComparer(MILITYPE_SORT_TYPE eMST)
    {
        m_eMST = eMST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        if (null == kFrontCard || null == kBackCard)
        {
            return false;
        }

        int nFrontMili = (int)kFrontCard.Militype();
        int nBackMili = (int)kBackCard.Militype();

        if (nFrontMili == nBackMili)
        {
            return false;
        }

        if ((nFrontMili > nBackMili && m_eMST == MILITYPE_SORT_TYPE.MST_SML_IN_FRONT) ||
           (nFrontMili < nBackMili && m_eMST == MILITYPE_SORT_TYPE.MST_BIG_IN_FRONT))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum MILITYPE_SORT_TYPE
    {
        MST_BIG_IN_FRONT = 0,
        MST_SML_IN_FRONT
    };

    private MILITYPE_SORT_TYPE m_eMST = MILITYPE_SORT_TYPE.MST_BIG_IN_FRONT;
}
