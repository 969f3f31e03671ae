using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The advance panel of the card operation screen: shows the card's advanced level and the soul
/// the next one costs; its button has three free cards chosen as sacrifices and sends the advance.
/// A card that cannot advance, is below the level its next step needs, or lacks the soul is
/// refused with its notice.
/// </summary>
public class UICardAdvance : MonoBehaviour
{
    private const int SACRIFICE_COUNT = 3;

    public UILabel m_kLabelAdvLevel;
    public UILabel m_kLabelNeedSoul;
    public GameObject m_kBtnAdvance;

    int m_nGuid = SYSCardSystem.INVALID_GUID;
    List<int> m_kSacrList = new List<int>();

    void Start()
    {
        UIEventListener.Get(m_kBtnAdvance).onClick += OnAdvance;
    }

    public void SetCardData(int nGuid)
    {
        m_nGuid = nGuid;
        Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid);
        if (kCard == null)
        {
            return;
        }
        m_kLabelAdvLevel.text = Singleton<SYSCardSystem>.Instance().GetAdvPrefix(kCard.GetAdvancedLevel());
        m_kLabelNeedSoul.text = Singleton<SYSCardSystem>.Instance().AdvancedNeedSoul(nGuid).ToString();
    }

    void OnAdvance(GameObject kGo)
    {
        if (!Singleton<SYSCardSystem>.Instance().CanAdvance(m_nGuid))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_AdvStar_NoAdvLevel);
            return;
        }
        if (!Singleton<SYSCardSystem>.Instance().AdvancedLevelEnough(m_nGuid))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_AdvStar_NoLevel);
            return;
        }
        if (SYSInfoSystem.Instance().GetCardSoul() < Singleton<SYSCardSystem>.Instance().AdvancedNeedSoul(m_nGuid))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
            return;
        }

        GameObject kUI = Singleton<UIManager>.Instance().ShowSelectCardUI();
        if (kUI == null)
        {
            return;
        }

        CardFilterController kFilter = new CardFilterController();
        CardGuidFilter kGuidFilter = new CardGuidFilter();
        kGuidFilter.AddGuid(m_nGuid);
        CardUsingFilter kUsingFilter = new CardUsingFilter(CardUsingFilter.USING_FILTER_TYPE.UFT_KEEP, false);
        kUsingFilter.AddUsingState(ECardUsingState.CUS_Free);
        kFilter.AddFilter(kGuidFilter);
        kFilter.AddFilter(kUsingFilter);

        CardListGenerator kGenerator = new CardListGenerator();
        kGenerator.SetFitlerController(kFilter);
        kGenerator.SetSorter(new CardSorter());

        UICardSelect kSelect = kUI.GetComponent<UICardSelect>();
        kSelect.m_eventOnCardSelect += OnSacrificeSelected;
        m_kSacrList.Clear();
        kSelect.SetParams(kGenerator, ESelectMode.SM_Multi, ESelectSortType.SST_None, SACRIFICE_COUNT, ConstString.UI_AdvStar_NeedCard, m_kSacrList, false);
    }

    void OnSacrificeSelected(List<int> kList)
    {
        Singleton<SYSCardSystem>.Instance().AdvancedCard(m_nGuid, new List<int>(kList));
    }
}
