using sanguoprotocol;

/// <summary>
/// The soldier tech: each soldier kind has a tech level (SCDataSoldiresTech, indexed by
/// EMiliType). The tech level table's rows of a kind (id: kind + 1 in the thousands, level in the
/// hundreds) give ability bonuses, summed over the levels reached; the tech config row of a kind
/// (id: kind + 1) gives its normal operation and the levels its other operations open at.
/// </summary>
public class TechSystem
{
    /// <summary>
    /// The tech level of a soldier kind; 0 before the tech data arrives.
    /// </summary>
    static int getTechLevel(EMiliType eMiliType)
    {
        SCDataSoldiresTech kTech = PlayerData.Instance().GetDataObject<SCDataSoldiresTech>(DataTypeIndex.DTI_Tech);
        if (kTech == null || kTech.soldires == null || (int)eMiliType < 0 || (int)eMiliType >= kTech.soldires.Count)
        {
            return 0;
        }
        return kTech.soldires[(int)eMiliType].level;
    }

    /// <summary>
    /// The fraction added to a card's force, intelligence or troops by its soldier kind's tech.
    /// Example: two levels reached with a force bonus of 0.05 each give 0.1.
    /// </summary>
    public static float GetAbilityBonus(EMiliType eMiliType, ECardAbility eAbility)
    {
        int nLevel = getTechLevel(eMiliType);
        float fBonus = 0;
        foreach (CSVTechLevel.Item kItem in CSVTechLevel.Instance().m_kItems.Values)
        {
            if (kItem.id / 1000 - 1 != (int)eMiliType || (kItem.id % 1000) / 100 > nLevel)
            {
                continue;
            }
            if (eAbility == ECardAbility.CA_Wuli)
            {
                fBonus += kItem.fWuliBonus;
            }
            else if (eAbility == ECardAbility.CA_Zhili)
            {
                fBonus += kItem.fZhiliBonus;
            }
            else if (eAbility == ECardAbility.CA_Bingli)
            {
                fBonus += kItem.fBingliBonus;
            }
        }
        return fBonus;
    }

    /// <summary>
    /// The tech bonus of a card (kTempCard, or the player's card nGuid) on the ability it has so
    /// far. False when there is no card.
    /// </summary>
    public static bool GetCardTechBonus(int nGuid, Card kTempCard, ECardAbility eAbility, int nCurrentAbility, out int nTechBonus)
    {
        nTechBonus = 0;
        Card kCard = kTempCard != null ? kTempCard : Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid);
        if (kCard == null)
        {
            return false;
        }
        nTechBonus = (int)(nCurrentAbility * GetAbilityBonus(kCard.Militype(), eAbility));
        return true;
    }

    /// <summary>
    /// The kind's normal operation is always open; its other operations, in id order, open at the
    /// config's soldier levels 1 to 5.
    /// </summary>
    public static bool IsOperationOpen(EMiliType eMiliType, int nOperation)
    {
        CSVTechConfig.Item kConfig = CSVTechConfig.Instance().GetItem((int)eMiliType + 1);
        if (kConfig == null)
        {
            return false;
        }
        if (nOperation == kConfig.nNormalOperation)
        {
            return true;
        }
        int[] nOpenLevels = { kConfig.SldLevel1, kConfig.SldLevel2, kConfig.SldLevel3, kConfig.SldLevel4, kConfig.SldLevel5 };
        int nIndex = 0;
        foreach (CSVZhanfa.Item kZhanfa in CSVZhanfa.Instance().m_kItems.Values)
        {
            if (kZhanfa.nType != (int)eMiliType || kZhanfa.id == kConfig.nNormalOperation)
            {
                continue;
            }
            if (kZhanfa.id == nOperation)
            {
                return nIndex < nOpenLevels.Length && getTechLevel(eMiliType) >= nOpenLevels[nIndex];
            }
            nIndex++;
        }
        return false;
    }
}
