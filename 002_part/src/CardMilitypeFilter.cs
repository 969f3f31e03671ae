using System.Collections.Generic;

/// <summary>
/// Keeps only the cards of the listed military types.
/// </summary>
public class CardMilitypeFilter : ICardFilter
{
    public CardMilitypeFilter(MILI_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddMilitype(int nValue)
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
        return !m_kList.Contains((int)kCard.Militype());
    }

    public enum MILI_FILTER_TYPE
    {
        MFT_KEEP = 0
    };

    MILI_FILTER_TYPE m_eFilterType = MILI_FILTER_TYPE.MFT_KEEP;

    List<int> m_kList = new List<int>();
}
