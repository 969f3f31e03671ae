using System.Collections.Generic;

/// <summary>
/// Keeps only the cards whose using state (SYSCardSystem.CardUsingState, with the role-change flag
/// given at construction) is listed.
/// </summary>
public class CardUsingFilter : ICardFilter
{
    public CardUsingFilter(USING_FILTER_TYPE eFilterType, bool bChangeRole)
    {
        m_eFilterType = eFilterType;
        m_bChangeRole = bChangeRole;
    }

    public void AddUsingState(ECardUsingState nValue)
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
        return !m_kList.Contains(SYSCardSystem.Instance().CardUsingState(nGuid, m_bChangeRole));
    }

    public enum USING_FILTER_TYPE
    {
        UFT_KEEP = 0
    };

    USING_FILTER_TYPE m_eFilterType = USING_FILTER_TYPE.UFT_KEEP;

    bool m_bChangeRole = false;

    List<ECardUsingState> m_kList = new List<ECardUsingState>();
}
