
/// <summary>
/// Orders card guids by quality in the chosen direction. Compare returns false and leaves bCanSwap
/// unchanged when both qualities match. Otherwise it returns true, with bCanSwap set when the back
/// card should lead, e.g. big-in-front with qualities 2 then 4 swaps.
/// </summary>
public class CardQualityComparer : ICardComparer
{
    public CardQualityComparer(QUALITY_SORT_TYPE eQST)
    {
        m_eQST = eQST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        int nFrontQuality = kFrontCard.Quality();
        int nBackQuality = kBackCard.Quality();

        if (nFrontQuality == nBackQuality)
        {
            return false;
        }

        if ((m_eQST == QUALITY_SORT_TYPE.QST_BIG_IN_FRONT && nBackQuality > nFrontQuality) ||
           (m_eQST == QUALITY_SORT_TYPE.QST_SML_IN_FRONT && nBackQuality < nFrontQuality))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum QUALITY_SORT_TYPE
    {
        QST_BIG_IN_FRONT = 0,
        QST_SML_IN_FRONT
    };

    private QUALITY_SORT_TYPE m_eQST = QUALITY_SORT_TYPE.QST_BIG_IN_FRONT;
}
