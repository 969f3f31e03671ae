
/// <summary>
/// Orders card guids by country number in the chosen direction. Compare returns false and leaves
/// bCanSwap unchanged when either guid has no card or both countries match. Otherwise it returns
/// true, with bCanSwap set when the order is wrong, e.g. small-in-front with countries 3 then 1
/// swaps.
/// </summary>
public class CardCountryComparer : ICardComparer
{
    public CardCountryComparer(COUNTRY_SORT_TYPE eCST)
    {
        m_eCST = eCST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        if(null == kFrontCard || null == kBackCard)
        {
            return false;
        }
        
        int nFrontCountry = kFrontCard.Country();
        int nBackCountry = kBackCard.Country();

        if (nFrontCountry == nBackCountry)
        {
            return false;
        }

        if ((nFrontCountry > nBackCountry && m_eCST == COUNTRY_SORT_TYPE.CST_SML_IN_FRONT) ||
           (nFrontCountry < nBackCountry && m_eCST == COUNTRY_SORT_TYPE.CST_BIG_IN_FRONT))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum COUNTRY_SORT_TYPE
    {
        CST_BIG_IN_FRONT = 0,
        CST_SML_IN_FRONT
    };

    private COUNTRY_SORT_TYPE m_eCST = COUNTRY_SORT_TYPE.CST_BIG_IN_FRONT;
}
