
/// <summary>
/// Orders cards by Common(), where value 4 always goes first and the other values compare
/// numerically.
/// </summary>
public class CardCommonComparer : ICardComparer
{
    public CardCommonComparer(TYPE_SORT_TYPE eTypeSortType)
    {
        m_eTST = eTypeSortType;
    }

    /// <summary>
    /// Returns true when the back value ranks above the front one: the bigger number wins, e.g. 2
    /// against 3 is true, and 4 ranks so that it goes first in either sort direction.
    /// </summary>
    private bool Compare(int nFrontCommon, int nBackCommon)
    {
        if(nFrontCommon == nBackCommon)
        {
            return false;
        }

        // 只要有带稀有(以前满紫1红)的都放最前边
        if (nFrontCommon == 4)
        {
            return m_eTST == TYPE_SORT_TYPE.TST_SML_IN_FRONT;
        }
        if (nBackCommon == 4)
        {
            return m_eTST != TYPE_SORT_TYPE.TST_SML_IN_FRONT;
        }

        return nFrontCommon < nBackCommon;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        // Neither card is null-checked, so both guids must resolve to cards.
        int nFrontCommon = kFrontCard.Common();
        int nBackCommon = kBackCard.Common();

        if (nFrontCommon == nBackCommon)
        {
            return false;
        }

        if ((m_eTST == TYPE_SORT_TYPE.TST_BIG_IN_FRONT && Compare(nFrontCommon, nBackCommon)) ||
           (m_eTST == TYPE_SORT_TYPE.TST_SML_IN_FRONT && !Compare(nFrontCommon, nBackCommon)))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum TYPE_SORT_TYPE
    {
        TST_BIG_IN_FRONT = 0,
        TST_SML_IN_FRONT
    };

    private TYPE_SORT_TYPE m_eTST = TYPE_SORT_TYPE.TST_BIG_IN_FRONT;
}
