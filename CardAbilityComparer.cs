
/// <summary>
/// Decides whether two card guids should swap places in a sort by one ability value. Each card's
/// value is first looked up in the static cache kept by CardListGenerator. On a miss, morale is the
/// card's battle morale bonus plus its coop bonus percent with the stored commander id, and any
/// other ability comes from SYSCardSystem.GetCardAbility. Compare always returns true, so equal
/// values still give a decision, which is no swap.
/// </summary>
public class CardAbilityComparer : ICardComparer
{
    public CardAbilityComparer(ECardAbility eAbility, ABILITY_SORT_TYPE eAST, int nId = 0)
    {
        m_eAbility = eAbility;
        m_eAST = eAST;

        // A zero argument leaves the field at its default of 0, so passing 0 and passing nothing
        // behave the same.
        if (nId != 0)
        {
            m_nCommonderId = nId;
        }
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        float nFrontAbility = 0;
        float nBackAbility = 0;

        // GetAbilityCache sets the value to 0 on a miss, so a morale card that cannot be found
        // compares as 0.
        if (!CardListGenerator.GetAbilityCache(nFrontGuid, ref nFrontAbility))
        {
            if (m_eAbility == ECardAbility.CA_Morale)
            {
                Card kCard = SYSCardSystem.Instance().FindOneCard(nFrontGuid);
                if (null != kCard)
                {
                    // Morale is the card's own battle morale bonus plus the coop bonus percent
                    // with the commander, e.g. 5 + 10 gives 15, which is then cached under the
                    // guid.
                    nFrontAbility = kCard.BattleMoraleBonus() + SYSCardSystem.Instance().CoopBonusPercent(m_nCommonderId, nFrontGuid);
                    CardListGenerator.AddAbilityCache(nFrontGuid, nFrontAbility);
                }
            }
            else
            {
                int nTmpValue = 0;
                SYSCardSystem.Instance().GetCardAbility(nFrontGuid, null, m_eAbility, out nTmpValue, null, m_nCommonderId);
                nFrontAbility = nTmpValue;
            }
        }

        if (!CardListGenerator.GetAbilityCache(nBackGuid, ref nBackAbility))
        {
            if (m_eAbility == ECardAbility.CA_Morale)
            {
                Card kCard = SYSCardSystem.Instance().FindOneCard(nBackGuid);
                if (null != kCard)
                {
                    nBackAbility = kCard.BattleMoraleBonus() + SYSCardSystem.Instance().CoopBonusPercent(m_nCommonderId, nBackGuid);
                    CardListGenerator.AddAbilityCache(nBackGuid, nBackAbility);
                }
            }
            else
            {
                int nTmpValue = 0;
                SYSCardSystem.Instance().GetCardAbility(nBackGuid, null, m_eAbility, out nTmpValue, null, m_nCommonderId);
                nBackAbility = nTmpValue;
                CardListGenerator.AddAbilityCache(nBackGuid, nBackAbility);
            }
        }

        // Swap when the front value is on the wrong side for the chosen direction, e.g.
        // big-in-front with front 3 and back 7 swaps; equal values never swap.
        if (nFrontAbility > nBackAbility && m_eAST == ABILITY_SORT_TYPE.ZST_SML_IN_FRONT ||
            nFrontAbility < nBackAbility && m_eAST == ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT)
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        // Unlike most comparers here, ties also return true, with bCanSwap set to false.
        return true;
    }

    public enum ABILITY_SORT_TYPE
    {
        ZST_BIG_IN_FRONT = 0,
        ZST_SML_IN_FRONT
    };

    ECardAbility m_eAbility = ECardAbility.CA_Attack;
    ABILITY_SORT_TYPE m_eAST = ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT;
    /// <summary>
    /// Commander id passed to the coop bonus and ability lookups.
    /// </summary>
    int m_nCommonderId = 0;
}
