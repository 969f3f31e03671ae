using System;
using System.Collections.Generic;

/// <summary>
/// Drops cards by troop id, keeping only the listed ids or removing them, depending on the mode
/// fixed at construction.
/// </summary>
public class CardTroopIDFilter : ICardFilter
{
    public CardTroopIDFilter(TROOP_ID_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    /// <summary>
    /// Duplicates are ignored, so the list holds each troop id at most once.
    /// </summary>
    public void AddTroopID(int nTroopID)
    {
        if (!m_kTroopIDList.Contains(nTroopID))
        {
            m_kTroopIDList.Add(nTroopID);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    /// <summary>
    /// Predicate for RemoveAll: true drops the card. With an empty list, keep mode empties the
    /// whole card list and remove mode leaves it untouched.
    /// </summary>
    private bool Remove(int nGuid)
    {
        if (m_eFilterType == TROOP_ID_FILTER_TYPE.TIFT_KEEP)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (!m_kTroopIDList.Contains(kCard.TroopID()))
            {
                return true;
            }

            return false;
        }
        else if (m_eFilterType == CardTroopIDFilter.TROOP_ID_FILTER_TYPE.TIFT_REMOVE)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (m_kTroopIDList.Contains(kCard.TroopID()))
            {
                return true;
            }

            return false;
        }

        return false;
    }

    [Serializable]
    public enum TROOP_ID_FILTER_TYPE
    {
        TIFT_KEEP = 0,
        TIFT_REMOVE
    };

    TROOP_ID_FILTER_TYPE m_eFilterType = TROOP_ID_FILTER_TYPE.TIFT_KEEP;

    List<int> m_kTroopIDList = new List<int>();
}
