
/// <summary>
/// Orders card guids by CSV id in the chosen direction. Compare returns false and leaves bCanSwap
/// unchanged when either guid has no card or both ids match. Otherwise it returns true, with
/// bCanSwap set when the back card should lead, e.g. big-in-front with ids 10 then 20 swaps.
/// </summary>
public class CardIdComparer : ICardComparer
{
    public CardIdComparer(ID_SORT_TYPE eIST)
    {
        m_eIST = eIST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        Card kFrontCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
        Card kBackCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);

        if (null == kFrontCard || null == kBackCard)
        {
            return false;
        }

        int nFrontID = kFrontCard.GetCsvId();
        int nBackID = kBackCard.GetCsvId();

        if (nFrontID == nBackID)
        {
            return false;
        }

        if ((m_eIST == ID_SORT_TYPE.IST_BIG_IN_FRONT && nBackID > nFrontID) ||
           (m_eIST == ID_SORT_TYPE.IST_SML_IN_FRONT && nBackID < nFrontID))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum ID_SORT_TYPE
    {
        IST_BIG_IN_FRONT = 0,
        IST_SML_IN_FRONT
    };

    private ID_SORT_TYPE m_eIST = ID_SORT_TYPE.IST_BIG_IN_FRONT;
}
