/*
 * Builds a card guid list by fetching every card guid, running the optional filter controller,
 * then the optional sorter, and finally clearing the static ability cache. The cache maps a guid
 * to an ability value and is shared with comparers, which fill it during a sort. Clearing it after
 * each Gen keeps values from one list out of the next.
 */
using System;
using System.Collections.Generic;

public class CardListGenerator
{
    /// <summary>
    /// Static, so every generator and comparer shares this one cache.
    /// </summary>
    static Dictionary<int, float> m_kAbilityCache = new Dictionary<int, float>();

    public static bool GetAbilityCache(int nGuid, ref float nAbility)
    {
        // The out value is reset to 0 so a miss never returns a stale number.
        nAbility = 0;

        float nCacheValue = 0;
        if (m_kAbilityCache.TryGetValue(nGuid, out nCacheValue))
        {
            nAbility = nCacheValue;
            return true;
        }

        return false;
    }

    public static void AddAbilityCache(int nGuid, float nAbility)
    {
        // The first value stored wins, and later adds for the same guid are ignored until
        // ClearAbilityCache.
        if(!m_kAbilityCache.ContainsKey(nGuid))
        { 
            m_kAbilityCache.Add(nGuid, nAbility);
        }
    }

    public static void ClearAbilityCache()
    {
        m_kAbilityCache.Clear();
    }

    // setter and getter for sorter and filter
    public void SetSorter(CardSorter kCardSorter)
    {
        m_kCardSorter = kCardSorter;
    }
    public CardSorter GetSorter()
    {
        return m_kCardSorter;
    }

    public void SetFitlerController(CardFilterController kCardFilterController)
    {
        m_kCardFilterController = kCardFilterController;
    }
    public CardFilterController GetFitlerController()
    {
        return m_kCardFilterController;
    }

    public void AddFilterToController(ICardFilter kFilter)
    {
        // The controller is created lazily, so filters can be added without calling
        // SetFitlerController first.
        if(null == m_kCardFilterController)
        {
            m_kCardFilterController = new CardFilterController();
        }

        m_kCardFilterController.AddFilter(kFilter);
    }

    public void Gen(ref List<int> kGuidList)
    {
        // Replaces whatever list the caller passed in with the list from GetAllCardGuid.
        kGuidList = SYSCardSystem.Instance().GetAllCardGuid();

        if (null != m_kCardFilterController)
        {
            m_kCardFilterController.Run(ref kGuidList);
        }

        if (null != m_kCardSorter)
        {
            m_kCardSorter.Sort(ref kGuidList);
        }

        ClearAbilityCache();
        return;
    }

    public List<int> Run()
    {
        List<int> kRetList = new List<int>();

        Gen(ref kRetList);

        return kRetList;
    }

    
    private CardSorter m_kCardSorter = null;
    private CardFilterController m_kCardFilterController = null;
}
