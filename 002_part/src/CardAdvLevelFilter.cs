using System.Collections.Generic;

/// <summary>
/// Drops cards by advanced level, keeping only the listed levels or removing them.
/// </summary>
public class CardAdvLevelFilter : ICardFilter
{
    public CardAdvLevelFilter(ADV_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddAdvLevel(int nValue)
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
        bool bListed = m_kList.Contains(kCard.GetAdvancedLevel());
        if (m_eFilterType == ADV_FILTER_TYPE.AFT_KEEP)
        {
            return !bListed;
        }

        return bListed;
    }

    public enum ADV_FILTER_TYPE
    {
        AFT_KEEP = 0,
        AFT_REMOVE
    };

    ADV_FILTER_TYPE m_eFilterType = ADV_FILTER_TYPE.AFT_KEEP;

    List<int> m_kList = new List<int>();
}
