using System.Collections.Generic;

/// <summary>
/// Keeps only the cards at one of the listed levels.
/// </summary>
public class CardLevelFilter : ICardFilter
{
    public CardLevelFilter(Level_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddLevel(int nValue)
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
        return !m_kList.Contains(kCard.GetLevel());
    }

    public enum Level_FILTER_TYPE
    {
        AFT_KEEP = 0
    };

    Level_FILTER_TYPE m_eFilterType = Level_FILTER_TYPE.AFT_KEEP;

    List<int> m_kList = new List<int>();
}
