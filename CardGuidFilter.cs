using System.Collections.Generic;

/// <summary>
/// Removes the listed cards (by guid) from the list.
/// </summary>
public class CardGuidFilter : ICardFilter
{
    public void AddGuid(int nGuid)
    {
        if (!m_kGuidList.Contains(nGuid))
        {
            m_kGuidList.Add(nGuid);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(m_kGuidList.Contains);
    }

    List<int> m_kGuidList = new List<int>();
}
