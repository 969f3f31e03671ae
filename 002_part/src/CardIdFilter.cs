using System.Collections.Generic;

/// <summary>
/// Drops cards by table id, keeping only the listed ids or eliminating them.
/// </summary>
public class CardIdFilter : ICardFilter
{
    public CardIdFilter(ID_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddId(int nValue)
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
        bool bListed = m_kList.Contains(kCard.GetCsvId());
        if (m_eFilterType == ID_FILTER_TYPE.FT_KEEP)
        {
            return !bListed;
        }

        return bListed;
    }

    public enum ID_FILTER_TYPE
    {
        FT_KEEP = 0,
        FT_ELIMINATE
    };

    ID_FILTER_TYPE m_eFilterType = ID_FILTER_TYPE.FT_KEEP;

    List<int> m_kList = new List<int>();
}
