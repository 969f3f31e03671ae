/*
 * Removes card guids from a list by each card's country. In keep mode it leaves only guids whose
 * country was added, and in remove mode it drops those guids. Countries are collected with
 * AddCountry before RunFilter, which edits the caller's list in place through RemoveAll.
 */
using System;
using System.Collections.Generic;

public class CardCountryFilter : ICardFilter
{

    public CardCountryFilter(COUNTRY_FILTER_TYPE eFilterType)
    {
        m_eFilterType = eFilterType;
    }

    public void AddCountry(int nCountry)
    {
        // Duplicates are ignored, so each country is held once.
        if (!m_kCountryList.Contains(nCountry))
        {
            m_kCountryList.Add(nCountry);
        }
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    /// <summary>
    /// RemoveAll predicate: true drops the guid. In keep mode an empty country list removes every
    /// guid.
    /// </summary>
    private bool Remove(int nGuid)
    {
        if (m_eFilterType == COUNTRY_FILTER_TYPE.CFT_KEEP)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (!m_kCountryList.Contains(kCard.Country()))
            {
                return true;
            }

            return false;
        }
        else if (m_eFilterType == CardCountryFilter.COUNTRY_FILTER_TYPE.CFT_REMOVE)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (m_kCountryList.Contains(kCard.Country()))
            {
                return true;
            }

            return false;
        }

        // Any other mode value keeps every guid.
        return false;
    }

    [Serializable]
    public enum COUNTRY_FILTER_TYPE
    {
        CFT_KEEP = 0,
        CFT_REMOVE
    };

    COUNTRY_FILTER_TYPE m_eFilterType = COUNTRY_FILTER_TYPE.CFT_KEEP;

    List<int> m_kCountryList = new List<int>();
}
