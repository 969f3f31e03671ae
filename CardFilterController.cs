/*
 * Holds an ordered list of card filters and runs them one after another on a guid list, each
 * narrowing it in place. Helper methods turn a list of selected values into a keep-mode filter for
 * quality, military type, advanced level or common value. A helper adds nothing when its list is
 * null or empty.
 */
using System.Collections.Generic;

public class CardFilterController
{
    public CardFilterController()
    {
        m_kInterfaceList = new List<ICardFilter>();
    }

    public void AddFilter(ICardFilter kCardFilter)
    {
        // There is no null check or de-duplication, so the same filter added twice runs twice.
        m_kInterfaceList.Add(kCardFilter);
    }

    public void AddQualityFilter(List<int> qualityList)
    {
        if (null != qualityList && qualityList.Count > 0)
        {
            CardQualityFilter kQualityFilter = new CardQualityFilter(CardQualityFilter.FILTER_TYPE.FT_KEEP);

            for (int i = 0; i < qualityList.Count; i++)
            {
                kQualityFilter.AddQuality(qualityList[i]);
            }

            this.AddFilter(kQualityFilter);
        }
    }

    public void AddMiliTypeFilter(List<int> miliTypeList)
    {
        if (null != miliTypeList && miliTypeList.Count > 0)
        {
            CardMilitypeFilter kMiliFilter = new CardMilitypeFilter(CardMilitypeFilter.MILI_FILTER_TYPE.MFT_KEEP);

            for (int i = 0; i < miliTypeList.Count; i++)
            {
                kMiliFilter.AddMilitype(miliTypeList[i]);
            }

            this.AddFilter(kMiliFilter);
        }
    }

    public void AddAdvFilter(List<int> advList)
    {
        if (null != advList && advList.Count > 0)
        {
            CardAdvLevelFilter kAdvFilter = new CardAdvLevelFilter(CardAdvLevelFilter.ADV_FILTER_TYPE.AFT_KEEP);

            for (int i = 0; i < advList.Count; i++)
            {
                kAdvFilter.AddAdvLevel(advList[i]);
            }

            this.AddFilter(kAdvFilter);
        }
    }

    public void AddCommonFilter(List<int> commonList)
    {
        if (null != commonList && commonList.Count > 0)
        {
            // Works on a copy so the caller's list is left unchanged.
            List<int> filteredCommonList = new List<int>(commonList);

            CardCommonFilter.COMMON_FILTER_TYPE eType = CardCommonFilter.COMMON_FILTER_TYPE.CFT_KEEP;
            // Selecting 1 switches the filter to remove mode, drops 1 from the set and toggles 0:
            // 0 is removed if it was selected and added if not. E.g. {1,2} becomes remove {2,0},
            // while {0,1} becomes remove {}, which removes nothing.
            if (commonList.Contains(1))
            {
                filteredCommonList.Remove(1);
                eType = CardCommonFilter.COMMON_FILTER_TYPE.CFT_REMOVE;

                if (commonList.Contains(0))
                {
                    filteredCommonList.Remove(0);
                }
                else
                {
                    filteredCommonList.Add(0);
                }
            }

            CardCommonFilter kCommonFilter = new CardCommonFilter(eType);
            for (int i = 0; i < filteredCommonList.Count; i++)
            {
                kCommonFilter.AddCommon(filteredCommonList[i]);
            }

            this.AddFilter(kCommonFilter);
        }

    }

    public void Run(ref List<int> kCardList)
    {
        // Filters run in the order they were added, and each sees only the guids left by the ones
        // before.
        foreach (var cardFilter in m_kInterfaceList)
        {
            cardFilter.RunFilter(ref kCardList);
        }
    }

    List<ICardFilter> m_kInterfaceList;
}
