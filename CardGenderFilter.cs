using System.Collections.Generic;

/// <summary>
/// Keeps only the cards of the gender set.
/// </summary>
public class CardGenderFilter : ICardFilter
{
    public void SetGender(int nGender)
    {
        m_nGender = nGender;
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    private bool Remove(int nGuid)
    {
        Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
        return kCard.Gender() != m_nGender;
    }

    int m_nGender = 0;
}
