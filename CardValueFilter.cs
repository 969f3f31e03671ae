using System.Collections.Generic;

/// <summary>
/// Drops cards by one value of the card, keeping only the listed values or removing them. The
/// filters on a single card value derive from it and name the value.
/// </summary>
public abstract class CardValueFilter : ICardFilter
{
    protected CardValueFilter(bool bKeep)
    {
        m_bKeep = bKeep;
    }

    protected void AddValue(int nValue)
    {
        if (!m_kList.Contains(nValue))
        {
            m_kList.Add(nValue);
        }
    }

    protected abstract int ValueOf(Card kCard);

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    private bool Remove(int nGuid)
    {
        Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
        return m_kList.Contains(ValueOf(kCard)) != m_bKeep;
    }

    bool m_bKeep = true;

    List<int> m_kList = new List<int>();
}
