
/// <summary>
/// Compares two cards by a bonus total for one ability type: the card's retinue bonus plus its coop
/// bonus with the stored commander guid. Equal totals return false and leave bCanSwap untouched.
/// Otherwise it returns true, with bCanSwap set when the order is wrong for the direction.
/// </summary>
public class CardAdditionComparer : ICardComparer
{
    public CardAdditionComparer(ECardAbility eVT, int nCommanderGuid, ADD_SORT_TYPE eAST)
    {
        m_eVT = eVT;
        m_nGuid = nCommanderGuid;
        m_eAST = eAST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        // e.g. a retinue bonus of 4 plus a coop bonus of 2 gives the front card a total of 6.
        float nFrontValue = SYSCardSystem.Instance().GetRetinueBonusByGuid(nFrontGuid, m_eVT) + SYSCardSystem.Instance().GetCoopBonusByGuid(m_nGuid, nFrontGuid, m_eVT);
        float nBackValue = SYSCardSystem.Instance().GetRetinueBonusByGuid(nBackGuid, m_eVT) + SYSCardSystem.Instance().GetCoopBonusByGuid(m_nGuid, nBackGuid, m_eVT);

        if (nFrontValue == nBackValue)
        {
            return false;
        }

        if ((m_eAST == ADD_SORT_TYPE.AST_BIG_IN_FRONT && nBackValue > nFrontValue) ||
           (m_eAST == ADD_SORT_TYPE.AST_SML_IN_FRONT && nBackValue < nFrontValue))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum ADD_SORT_TYPE
    {
        AST_BIG_IN_FRONT = 0,
        AST_SML_IN_FRONT
    };

    ECardAbility m_eVT;
    int m_nGuid;
    ADD_SORT_TYPE m_eAST = ADD_SORT_TYPE.AST_BIG_IN_FRONT;
}
