/*
 * Builds the panel shown after a lost battle, which gives the player ways to get stronger.
 * UIDefeatGuideItem shows a description and up to two buttons for the guide type set through
 * SetGuideType. It reads that stored type again on each click to open another screen or to swap
 * between its main and strategy panels. UIDefeatRes is a tabbed page: each tab fills three
 * UIDefeatResItem slots with item types. Each slot then shows its icon and text, or hides itself,
 * and opens the matching screen when clicked. UIDefeatRes.Init must run before tabs are used,
 * because it gives the slots their click handlers.
 */
using UnityEngine;

public class UIDefeatGuideItem : MonoBehaviour
{
    /// <summary>
    /// Starts as BGT_Count, which none of the branches in SetGuideType or OnBtnClickByType handle,
    /// so the buttons do nothing until SetGuideType is called.
    /// </summary>
    EBattleGuideType m_eGuideType = EBattleGuideType.BGT_Count;
    public UILabel m_kDesc;
    public UnityEngine.GameObject m_kSpriteCardSoul;
    public UnityEngine.GameObject m_kSpriteTechPower;

    /// <summary>
    /// Parallel arrays: label i belongs to button i, and i is the index OnBtnClick passes to
    /// OnBtnClickByType.
    /// </summary>
    public UnityEngine.GameObject[] m_kBtn = new UnityEngine.GameObject[2];
    public UILabel[] m_kBtnLbl = new UILabel[2];

    public UnityEngine.GameObject m_kMainPanel;

    /// <summary>
    /// The resource and strategy panels each have their own return and close buttons. Start wires
    /// return to show the main panel again and close to shut the whole defeat UI.
    /// </summary>
    public UnityEngine.GameObject m_kResPanel;
    public UnityEngine.GameObject m_kResPanelReturn;
    public UnityEngine.GameObject m_kResPanelClose;

    public UnityEngine.GameObject m_kStrategyPanel;
    public UnityEngine.GameObject m_kStrategyPanelReturn;
    public UnityEngine.GameObject m_kStrategyPanelClose;
    
    static string[] GetBtnLblDesc(EBattleGuideType eGuideType)
    {
        return UTF8String.GetBtnLblDesc(eGuideType);
    }

    /// <summary>
    /// nIndex only matters for BGT_Strategy. CardSoul, FreeCard and Retinue all open the same Budui
    /// screen, initialised with EBT_None.
    /// </summary>
    void OnBtnClickByType(EBattleGuideType eGuideType, int nIndex)
    {
        if (eGuideType == EBattleGuideType.BGT_CardSoul)
        {
            GameObject goBudui = Singleton<UIManager>.Instance().ShowBuduiUI();
            UIBudui budui = goBudui.GetComponent<UIBudui>();
            budui.Init(EBattleType.EBT_None);
        }
        else if (eGuideType == EBattleGuideType.BGT_TechPower)
        {
            Singleton<UIManager>.Instance().ShowSoldierTechUI();
        }
        else if (eGuideType == EBattleGuideType.BGT_FreeCard)
        {
            GameObject goBudui = Singleton<UIManager>.Instance().ShowBuduiUI();
            UIBudui budui = goBudui.GetComponent<UIBudui>();
            budui.Init(EBattleType.EBT_None);
        }
        else if (eGuideType == EBattleGuideType.BGT_Retinue)
        {
            GameObject goBudui = Singleton<UIManager>.Instance().ShowBuduiUI();
            UIBudui budui = goBudui.GetComponent<UIBudui>();
            budui.Init(EBattleType.EBT_None);
        }
        else if (eGuideType == EBattleGuideType.BGT_Warrior)
        {
            Singleton<UIManager>.Instance().ShowCardShopUI();
        }
        else if (eGuideType == EBattleGuideType.BGT_Strategy)
        {
            // Button 0 swaps the main panel for the strategy panel in place, and button 1 opens
            // the shop; any other index does nothing.
            if (nIndex == 0)
            {
                m_kResPanel.SetActive(false);
                m_kStrategyPanel.SetActive(true);
                m_kMainPanel.SetActive(false);
            }
            else if (nIndex == 1)
            {
                Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
            }
        }
    }

    void Start()
    {
        // The bound of 2 matches the two-element arrays created in the field initialisers.
        for (int i = 0; i < 2; i++)
        {
            UIEventListener.Get(m_kBtn[i]).onClick += OnBtnClick;
        }

        UIEventListener.Get(m_kResPanelClose).onClick += onClose;
        UIEventListener.Get(m_kStrategyPanelClose).onClick += onClose;

        UIEventListener.Get(m_kResPanelReturn).onClick += onReturn;
        UIEventListener.Get(m_kStrategyPanelReturn).onClick += onReturn;
    }

    void onClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseDefeatUI();
    }

    void onReturn(GameObject kGo)
    {
        m_kResPanel.SetActive(false);
        m_kStrategyPanel.SetActive(false);
        m_kMainPanel.SetActive(true);
    }

    /// <summary>
    /// Both sprites are hidden first, so switching types never leaves a stale one visible. Only
    /// CardSoul and TechPower have a sprite; for every other type both stay hidden.
    /// </summary>
    public void SetGuideType(EBattleGuideType eGuideType)
    {
        m_eGuideType = eGuideType;

        clearSprite();

        if (eGuideType == EBattleGuideType.BGT_CardSoul)
        {
            m_kSpriteCardSoul.SetActive(true);
        }
        else if (eGuideType == EBattleGuideType.BGT_TechPower)
        {
            m_kSpriteTechPower.SetActive(true);
        }

        refreshUI();
    }

    void clearSprite()
    {
        m_kSpriteCardSoul.SetActive(false);
        m_kSpriteTechPower.SetActive(false);
    }

    public EBattleGuideType GetGuideType()
    {
        return m_eGuideType;
    }

    /// <summary>
    /// Maps the clicked object back to its slot by reference. A sender that is not in m_kBtn leaves
    /// nIndex at -1 and is ignored.
    /// </summary>
    void OnBtnClick(GameObject kGo)
    {
        int nIndex = -1;
        for (int i = 0; i < 2; i++)
        {
            if (m_kBtn[i] == kGo)
            {
                nIndex = i;
                break;
            }
        }

        if (nIndex != -1)
        {
            OnBtnClickByType(m_eGuideType, nIndex);
        }
    }

    /// <summary>
    /// Only indexes 0 and 1 of the label array are used, and extra entries are skipped. Button 0 is
    /// activated whenever at least one label exists. Button 1 is activated only when the highest
    /// opened Elite index is 22 or more; for example, 21 leaves this call without activating it.
    /// </summary>
    void refreshUI()
    {
        m_kDesc.text = Singleton<SYSDefeatGuideSystem>.Instance().GetDesc(m_eGuideType);
        string[] kBtnText = GetBtnLblDesc(m_eGuideType);
        for (int i = 0; i < kBtnText.Length; i++)
        {
            if (i == 0)
            {
                m_kBtn[i].SetActive(true);
                m_kBtnLbl[i].text = kBtnText[i];
            }
            else if (i == 1)
            {
                int nIndex = PlayerData.Instance().GetMaxOpenedIndex(iChannellingBattleType.Elite);
                if (nIndex >= 22)
                {
                    m_kBtn[i].SetActive(true);
                    m_kBtnLbl[i].text = kBtnText[i];
                }
            }
        }
    }
}

public class UIDefeatRes : MonoBehaviour
{
    /// <summary>
    /// Three fixed slots that refreshUI fills for the current page.
    /// </summary>
    public UIDefeatResItem[] m_kResItem = new UIDefeatResItem[3];
    public UISprite m_kBg;
    public UnityEngine.GameObject m_kBtnCard;
    public UnityEngine.GameObject m_kBtnCardCoul;
    public UnityEngine.GameObject m_kBtnTech;

    /// <summary>
    /// Not assigned before SetPageType, so the refreshUI call in Init uses the enum's default
    /// value.
    /// </summary>
    EResPageType m_ePageType;

    /// <summary>
    /// Each tab button is shown only if SYSDefeatGuideSystem reports its page open. Items get their
    /// click handlers here, before refreshUI gives them a type.
    /// </summary>
    public void Init()
    {
        m_kBtnCard.SetActive(Singleton<SYSDefeatGuideSystem>.Instance().IsPageOpen(EResPageType.RPT_Card));
        m_kBtnCardCoul.SetActive(Singleton<SYSDefeatGuideSystem>.Instance().IsPageOpen(EResPageType.RPT_CardSoul));
        m_kBtnTech.SetActive(Singleton<SYSDefeatGuideSystem>.Instance().IsPageOpen(EResPageType.RPT_Tech));

        foreach (UIDefeatResItem item in m_kResItem)
        {
            item.Init();
        }

        UIEventListener.Get(m_kBtnCard).onClick += onPageChange;
        UIEventListener.Get(m_kBtnCardCoul).onClick += onPageChange;
        UIEventListener.Get(m_kBtnTech).onClick += onPageChange;

        refreshUI();
    }

    /// <summary>
    /// Identifies the tab by comparing the sender with the three tab buttons; anything else is
    /// ignored.
    /// </summary>
    void onPageChange(GameObject kGo)
    {
        if (kGo == m_kBtnCard)
        {
            SetPageType(EResPageType.RPT_Card);
        }
        else if (kGo == m_kBtnCardCoul)
        {
            SetPageType(EResPageType.RPT_CardSoul);
        }
        else if (kGo == m_kBtnTech)
        {
            SetPageType(EResPageType.RPT_Tech);
        }
    }

    public void SetPageType(EResPageType ePageType)
    {
        m_ePageType = ePageType;

        refreshUI();
    }

    /// <summary>
    /// Picks the background sprite for the page, then rebuilds the slots. Slot 0 always gets a
    /// type, while slots 1 and 2 depend on SYSInfoSystem.IsOpened with fixed ids and fall back to
    /// RIT_None.
    /// </summary>
    private void refreshUI()
    {
        if (m_ePageType == EResPageType.RPT_Card)
        {
            m_kBg.spriteName = "lose_bg3_1";
        }
        else if (m_ePageType == EResPageType.RPT_CardSoul)
        {
            m_kBg.spriteName = "lose_bg3_2";
        }
        else if (m_ePageType == EResPageType.RPT_Tech)
        {
            m_kBg.spriteName = "lose_bg3_3";
        }

        // All slots are reset to RIT_None, which hides them, because the Tech page fills only two
        // slots. Without this, slot 2 would keep the previous page's item.
        foreach (UIDefeatResItem item in m_kResItem)
        {
            item.SetType(EResItemType.RIT_None);
        }

        if (m_ePageType == EResPageType.RPT_Card)
        {
            m_kResItem[0].SetType(EResItemType.RIT_LevelByWarrior);
            m_kResItem[1].SetType(SYSInfoSystem.Instance().IsOpened(8) ? EResItemType.RIT_Challenge : EResItemType.RIT_None);
            m_kResItem[2].SetType(SYSInfoSystem.Instance().IsOpened(9) ? EResItemType.RIT_Hero : EResItemType.RIT_None);
        }
        else if (m_ePageType == EResPageType.RPT_CardSoul)
        {
            m_kResItem[0].SetType(EResItemType.RIT_LevelByCardSoul);
            m_kResItem[1].SetType(SYSInfoSystem.Instance().IsOpened(7) ? EResItemType.RIT_Lottery : EResItemType.RIT_None);
            m_kResItem[2].SetType(SYSInfoSystem.Instance().IsOpened(3) ? EResItemType.RIT_Produce : EResItemType.RIT_None);
        }
        else if (m_ePageType == EResPageType.RPT_Tech)
        {
            m_kResItem[0].SetType(EResItemType.RIT_Mall);
            m_kResItem[1].SetType(SYSInfoSystem.Instance().IsOpened(12) ? EResItemType.RIT_Strategy : EResItemType.RIT_None);
        }
    }
}

public class UIDefeatResItem : MonoBehaviour
{
    public UILabel m_kDesc;
    public UISprite m_kIcon;
    public UnityEngine.GameObject m_kBtn;

    /// <summary>
    /// Read again at click time, so SetType can change what the button opens after Init.
    /// </summary>
    EResItemType m_eType = EResItemType.RIT_None;

    /// <summary>
    /// RIT_LevelByCardSoul and RIT_LevelByWarrior share one icon. Types without a branch here, such
    /// as RIT_Strategy, get string.Empty.
    /// </summary>
    static string GetIconName(EResItemType eType)
    {
        if (eType == EResItemType.RIT_Produce)
        {
            return "FengDi";
        }
        else if (eType == EResItemType.RIT_Decompose)
        {
            return "FenJie";
        }
        else if (eType == EResItemType.RIT_LevelByCardSoul)
        {
            return "SaoDang";
        }
        else if (eType == EResItemType.RIT_Lottery)
        {
            return "ChouKa";
        }
        else if (eType == EResItemType.RIT_Challenge)
        {
            return "TiaoZhan";
        }
        else if (eType == EResItemType.RIT_LevelByWarrior)
        {
            return "SaoDang";
        }
        else if (eType == EResItemType.RIT_Hero)
        {
            return "JingYing";
        }
        else if (eType == EResItemType.RIT_Mall)
        {
            return "ShangCheng";
        }

        return string.Empty;
    }

    /// <summary>
    /// Both level types open the Tuitu screen with SetType(0), and RIT_Hero opens it with
    /// SetType(1). RIT_Decompose calls OnDecompose only when the card browse object and component
    /// are both found. Types with no branch, such as RIT_Strategy, open nothing.
    /// </summary>
    static void ShowItemUI(EResItemType eType)
    {
        if (eType == EResItemType.RIT_Produce)
        {
            Singleton<UIManager>.Instance().ShowResProduceUI();
        }
        else if (eType == EResItemType.RIT_Decompose)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowCardBrowseUI();
            if (go != null)
            {
                UICardBrowse uibrowse = go.GetComponent<UICardBrowse>();
                if (uibrowse != null)
                {
                    uibrowse.OnDecompose(null);
                }
            }
        }
        else if (eType == EResItemType.RIT_LevelByCardSoul)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowTuituUI();
            if (go != null)
            {
                go.GetComponent<UITuitu>().SetType(0);
            }
        }
        else if (eType == EResItemType.RIT_Lottery)
        { 
            Singleton<UIManager>.Instance().ShowCardShopUI();
        }
        else if (eType == EResItemType.RIT_Challenge)
        {
            Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_BOSS_CHALLENGE);
        }
        else if (eType == EResItemType.RIT_LevelByWarrior)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowTuituUI();
            if (go != null)
            {
                go.GetComponent<UITuitu>().SetType(0);
            }
        }
        else if (eType == EResItemType.RIT_Hero)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowTuituUI();
            if (go != null)
            {
                go.GetComponent<UITuitu>().SetType(1);
            }
        }
        else if (eType == EResItemType.RIT_Mall)
        {
            Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
        }
    }

    public void Init()
    {
        UIEventListener.Get(m_kBtn).onClick += onBtnClick;
    }

    public void SetType(EResItemType eType)
    {
        m_eType = eType;

        refreshUI();
    }

    void onBtnClick(GameObject kGo)
    {
        ShowItemUI(m_eType);
    }

    /// <summary>
    /// RIT_None always hides the slot. Any other type is shown only if
    /// SYSDefeatGuideSystem.IsItemOpen allows it. The sprite name is set before MakePixelPerfect so
    /// that the resize uses the new sprite's size.
    /// </summary>
    private void refreshUI()
    {
        if (m_eType == EResItemType.RIT_None)
        {
            this.gameObject.SetActive(false);
            return;
        }

        if (Singleton<SYSDefeatGuideSystem>.Instance().IsItemOpen(m_eType))
        {
            m_kDesc.text = UTF8String.GetItemDesc(m_eType);
            m_kIcon.spriteName = GetIconName(m_eType);
            m_kIcon.MakePixelPerfect();
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
