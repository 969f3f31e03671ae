/*
 * Removes card guids from a list by each card's Common() value. In keep mode it leaves only guids
 * whose value was added, and in remove mode it drops those guids. Values are collected with
 * AddCommon before RunFilter, which edits the caller's list in place through RemoveAll.
 */
using System;
using System.Collections.Generic;

public class CardCommonFilter : ICardFilter
{

    public CardCommonFilter(COMMON_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddCommon(int nCommon)
    {
        // Duplicates are ignored, so each value is held once.
        if (!m_kCommonList.Contains(nCommon))
        {
            m_kCommonList.Add(nCommon);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    /// <summary>
    /// RemoveAll predicate: true drops the guid. In keep mode an empty value list removes every
    /// guid.
    /// </summary>
    private bool Remove(int nGuid)
    {
        if (m_eFilterType == COMMON_FILTER_TYPE.CFT_KEEP)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (!m_kCommonList.Contains(kCard.Common()))
            {
                return true;
            }

            return false;
        }
        else if (m_eFilterType == CardCommonFilter.COMMON_FILTER_TYPE.CFT_REMOVE)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (m_kCommonList.Contains(kCard.Common()))
            {
                return true;
            }

            return false;
        }

        // Any other mode value keeps every guid.
        return false;
    }

    [Serializable]
    public enum COMMON_FILTER_TYPE
    {
        CFT_KEEP = 0,
        CFT_REMOVE
    };

    COMMON_FILTER_TYPE m_eFilterType = COMMON_FILTER_TYPE.CFT_KEEP;

    List<int> m_kCommonList = new List<int>();
}
