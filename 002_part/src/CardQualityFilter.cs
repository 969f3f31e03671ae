using System.Collections.Generic;

/// <summary>
/// Drops cards by quality, keeping only the listed qualities or eliminating them.
/// </summary>
public class CardQualityFilter : ICardFilter
{
    public CardQualityFilter(FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddQuality(int nValue)
    {
        if (!m_kList.Contains(nValue))
        {
            m_kList.Add(nValue);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    private bool Remove(int nGuid)
    {
        Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
        bool bListed = m_kList.Contains(kCard.Quality());
        if (m_eFilterType == FILTER_TYPE.FT_KEEP)
        {
            return !bListed;
        }

        return bListed;
    }

    public enum FILTER_TYPE
    {
        FT_KEEP = 0,
        FT_ELIMINATE
    };

    FILTER_TYPE m_eFilterType = FILTER_TYPE.FT_KEEP;

    List<int> m_kList = new List<int>();
}
