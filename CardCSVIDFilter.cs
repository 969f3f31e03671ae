/*
 * Removes card guids from a list by each card's CSV id. In keep mode it leaves only guids whose id
 * was added, and in remove mode it drops those guids. Ids are collected with AddCSVID before
 * RunFilter, which edits the caller's list in place through RemoveAll.
 */
using System;
using System.Collections.Generic;

public class CardCSVIDFilter : ICardFilter
{
    public CardCSVIDFilter(CSV_ID_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddCSVID(int nCSVID)
    {
        // Duplicates are ignored, so each id is held once.
        if (!m_kCSVIDList.Contains(nCSVID))
        {
            m_kCSVIDList.Add(nCSVID);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    /// <summary>
    /// RemoveAll predicate: true drops the guid. In keep mode an empty id list removes every guid.
    /// </summary>
    private bool Remove(int nGuid)
    {
        if (m_eFilterType == CSV_ID_FILTER_TYPE.TIFT_KEEP)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (!m_kCSVIDList.Contains(kCard.GetCsvId()))
            {
                return true;
            }

            return false;
        }
        else if (m_eFilterType == CardCSVIDFilter.CSV_ID_FILTER_TYPE.TIFT_REMOVE)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (m_kCSVIDList.Contains(kCard.GetCsvId()))
            {
                return true;
            }

            return false;
        }

        // Any other mode value keeps every guid.
        return false;
    }

    [Serializable]
    public enum CSV_ID_FILTER_TYPE
    {
        TIFT_KEEP = 0,
        TIFT_REMOVE
    };

    CSV_ID_FILTER_TYPE m_eFilterType = CSV_ID_FILTER_TYPE.TIFT_KEEP;

    List<int> m_kCSVIDList = new List<int>();
}
