/*
 * Runs the card operation screen. SetData receives a list of card guids, shows the first card in a
 * large card view and fills four tabbed panels (detail, upgrade, advance, stone) with that guid.
 * Tab buttons swap the visible panel, with advance and stone gated by card system checks; a fifth
 * button opens a separate five-star screen. Arrow buttons cycle through the guid list and reload
 * the card, the button visibility and the open tab. Skill tip texts are stored by setters and
 * written into a shared label on request, and a tap shows the full card art.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UICardOperation : MonoBehaviour
{
    /// <summary>
    /// Both arrays are indexed by EButtonType, so button i opens panel i. They are sized from
    /// All_Button_Count, which is five.
    /// </summary>
    public GameObject[] m_kButton = new GameObject[All_Button_Count];
    public GameObject[] m_kPanel = new GameObject[All_Button_Count];
    public List<GameObject> kHighLightList = new List<GameObject>();
    public List<GameObject> kIconList = new List<GameObject>();
    public List<GameObject> kLabList = new List<GameObject>();
    public GameObject m_kAnchor;
    public GameObject m_kBigCardShow;
    public GameObject m_kBtnArrowL;
    public GameObject m_kBtnArrowR;

    public UITexture m_kBigCardTex;
    public UITexture m_kBigCardBg;
    public UILabel m_kLabTips;

    /// <summary>
    /// Card view built once in Awake and reused for every card shown; RefreshCard points it at
    /// m_nGuid.
    /// </summary>
    private UIPlayerCard m_kBigCard;
    private Card m_kCard;
    private string m_strSkillList;
    private Vector3 vIconCheckedPos = new Vector3(0.0f, 0.0f, -2f);
    private Vector3 vLabCheckedPos = new Vector3(0.0f, -27.0f, -5.0f);
    private Vector3 vIconDefaultPos = new Vector3(0.0f, 0.0f, -0.6f);
    private Vector3 vLabDefaultPos = new Vector3(0.0f, -27.0f, -0.8f);
    /// <summary>
    /// The guids that the arrow buttons cycle through; m_nGuid holds the one currently shown.
    /// </summary>
    private List<int> m_nGuidList = new List<int>();
    private int m_nGuid = SYSCardSystem.INVALID_GUID;

    /// <summary>
    /// EBT_AdvStar is 4, so this is 5, one slot per tab button. It is static so the array
    /// initializers above can use it.
    /// </summary>
    private static int All_Button_Count = (int)EButtonType.EBT_AdvStar + 1;
    private const int MAX_PASSIVESKILL_COUNT = 4;
    private List<string> m_strPassiveSkillList = new List<string>();

    private enum EButtonType
    {
        EBT_Detail = 0,
        EBT_Upgrade = 1,
        EBT_Advance = 2,
        EBT_Stone = 3,
        EBT_AdvStar = 4,
    }

    public void SetSkillList(string strDesc)
    {
        m_strSkillList = strDesc;
    }

    /// <summary>
    /// Accepts indexes 0 to 3 only, but appends the text instead of storing it at nIndex.
    /// ShowPassiveSkillTips therefore finds each text by the order of the accepted calls.
    /// </summary>
    public void SetPassiveSkillList(string strDescList, int nIndex)
    {
        if (nIndex < 0 || nIndex > MAX_PASSIVESKILL_COUNT - 1)
        {
            return;
        }
        m_strPassiveSkillList.Add(strDescList);
    }

    /// <summary>
    /// Creates the large card view, parents it to the anchor at a fixed offset, and keeps it hidden
    /// until SetData has a valid card.
    /// </summary>
    void Awake()
    {
        m_kBigCard = UICardFactory.GetUIPlayerCard();
        m_kBigCard.transform.parent = m_kAnchor.transform;
        m_kBigCard.gameObject.transform.localPosition = new Vector3(-265.0f, -5.0f, -1.0f);
        m_kBigCard.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_kBigCard.gameObject.SetActive(false);
    }

    /// <summary>
    /// All five tab buttons are wired here, so m_kButton needs every entry set, even when
    /// UpdateButtonState later hides some.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < All_Button_Count; i++)
        {
            UIEventListener.Get(m_kButton[i]).onClick += OnClickBtn;
        }
        UIEventListener.Get(m_kBigCardShow).onClick += OnShowBigCard;
        UIEventListener.Get(m_kBigCardTex.gameObject).onClick += OnHideBigCard;
    }

    /// <summary>
    /// 设置卡牌信息和guid列表
    /// </summary>
    /// <param name="nList"></param>
    public void SetData(List<int> nList)
    {
        // A null or empty list, or a first guid with no card, shows an error notice and destroys
        // this screen. Nothing else is set up in that case.
        if (nList == null || nList.Count < 1)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice("Error Card!");
            Destroy(this.gameObject);
            return;
        }

        // The first guid is shown first, and the whole list is kept for arrow navigation.
        m_nGuid = nList[0];
        m_nGuidList = nList;
        m_kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(nList[0]);
        if (m_kCard == null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice("Error Card!");
            Destroy(this.gameObject);
            return;
        }

        // The arrows are shown and wired only when there is more than one card to step through.
        if (nList.Count > 1)
        {
            m_kBtnArrowL.SetActive(true);
            m_kBtnArrowR.SetActive(true);
            UIEventListener.Get(m_kBtnArrowL).onClick += OnChangeCard;
            UIEventListener.Get(m_kBtnArrowR).onClick += OnChangeCard;
        }
        else
        {
            m_kBtnArrowL.SetActive(false);
            m_kBtnArrowR.SetActive(false);
        }

        // The title is attached under the anchor and styled by quality: SR cards get the SR title
        // type, all others the common one.
        GameObject kTitle = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0.0f, 285.2761f, -11.0f);
        if (m_kCard.Quality() == (int)ECardQuality.ECQ_SR)
        {
            kTitle.GetComponent<UITitle>().SetTitleType((int)EDialogType.Title_SR_Red);
        }
        else
        {
            kTitle.GetComponent<UITitle>().SetTitleType((int)EDialogType.Title_Common_Red);
        }

        // The card view is refreshed first, then button visibility and panel data are set for the
        // same m_nGuid.
        RefreshCard();
        m_kBigCard.gameObject.SetActive(true);

        UpdateButtonState();
        InitUI();
    }

    public void RefreshCard()
    {
        m_kBigCard.SetCardGuid(m_nGuid, true);
    }

    /// <summary>
    /// Closes this screen through the UI manager.
    /// </summary>
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Card_Operation);
    }

    /// <summary>
    /// Shows the upgrade, advance and stone buttons according to SYSInfoSystem open checks. The
    /// five-star button also requires the card's csv id to appear in the list returned for its
    /// quality.
    /// </summary>
    void UpdateButtonState()
    {
        Color kColChecked = new Color(1.0f, 1.0f, 1.0f);
        Color kColDefault = new Color(0.7f, 0.7f, 0.7f);
        //根据系统开启情况显示升级、进化、石头按钮
        m_kButton[(int)EButtonType.EBT_Upgrade].SetActive(SYSInfoSystem.Instance().IsOpened(6));
        m_kButton[(int)EButtonType.EBT_Advance].SetActive(SYSInfoSystem.Instance().IsOpened(13));
        m_kButton[(int)EButtonType.EBT_Stone].SetActive(SYSInfoSystem.Instance().IsOpened(17));

        //特定可进阶升星的SR卡牌
        System.Collections.Generic.List<int> kCardID = Singleton<SYSCardSystem>.Instance().GetCanAdvStarCardListByQuality((ECardQuality)m_kCard.Quality());
        if (kCardID.Contains(m_kCard.GetCsvId()) && SYSInfoSystem.Instance().IsOpened(20))
        {
            m_kButton[(int)EButtonType.EBT_AdvStar].SetActive(true);
        }
        else
        {
            m_kButton[(int)EButtonType.EBT_AdvStar].SetActive(false);
        }
    }

    /// <summary>
    /// Hides all five panels by enum index; InitUI calls it before showing the detail panel.
    /// </summary>
    void ChangePanelState()
    {
        m_kPanel[(int)EButtonType.EBT_Detail].SetActive(false);
        m_kPanel[(int)EButtonType.EBT_Upgrade].SetActive(false);
        m_kPanel[(int)EButtonType.EBT_Advance].SetActive(false);
        m_kPanel[(int)EButtonType.EBT_Stone].SetActive(false);
        m_kPanel[(int)EButtonType.EBT_AdvStar].SetActive(false);
    }

    /// <summary>
    /// Hands the current guid to each panel in tab order, then shows only the detail panel. If a
    /// panel lacks its expected component, the method returns at that point, so later panels get no
    /// data and the detail panel is not activated.
    /// </summary>
    void InitUI()
    {
        //详情
        UICardDetail kDetail = m_kPanel[(int)EButtonType.EBT_Detail].GetComponent<UICardDetail>();
        if (kDetail == null)
        {
            return;
        }
        kDetail.SetCardData(Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid), m_nGuid);

        //升级
        UICardUpgrade kUpgrade = m_kPanel[(int)EButtonType.EBT_Upgrade].GetComponent<UICardUpgrade>();
        if (kUpgrade == null)
        {
            return;
        }
        kUpgrade.SetCardData(m_nGuid);

        //进化
        UICardAdvance kAdvance = m_kPanel[(int)EButtonType.EBT_Advance].GetComponent<UICardAdvance>();
        if (kAdvance == null)
        {
            return;
        }
        kAdvance.SetCardData(m_nGuid);

        //镶嵌宝石
        UICardStone kStone = m_kPanel[(int)EButtonType.EBT_Stone].GetComponent<UICardStone>();
        if (kStone == null)
        {
            return;
        }
        kStone.SetCardData(m_nGuid);

        ChangePanelState();
        m_kPanel[(int)EButtonType.EBT_Detail].gameObject.SetActive(true);
    }

    /// <summary>
    /// Each tab branch hides all panels, resets the tab highlights, then shows its own panel,
    /// highlight and raised icon before passing the guid. Advance and stone are refused with a
    /// notice when the card system rejects the card, leaving the current tab untouched. The
    /// five-star button opens a separate full-screen UI instead of a panel.
    /// </summary>
    void OnClickBtn(GameObject kGo)
    {
        if (kGo == m_kButton[(int)EButtonType.EBT_Detail])
        {
            HideAllPanel();
            RefreshButton();
            m_kPanel[(int)EButtonType.EBT_Detail].gameObject.SetActive(true);
            kHighLightList[(int)EButtonType.EBT_Detail].gameObject.SetActive(true);
            kIconList[(int)EButtonType.EBT_Detail].gameObject.transform.localPosition = vIconCheckedPos;
            UICardDetail kDetail = m_kPanel[(int)EButtonType.EBT_Detail].GetComponent<UICardDetail>();
            if (kDetail == null)
            {
                return;
            }
            kDetail.SetCardData(Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid), m_nGuid);
        }
        else if (kGo == m_kButton[(int)EButtonType.EBT_Upgrade])
        {
            HideAllPanel();
            RefreshButton();
            m_kPanel[(int)EButtonType.EBT_Upgrade].gameObject.SetActive(true);
            kHighLightList[(int)EButtonType.EBT_Upgrade].gameObject.SetActive(true);
            kIconList[(int)EButtonType.EBT_Upgrade].gameObject.transform.localPosition = vIconCheckedPos;
            UICardUpgrade kUpgrade = m_kPanel[(int)EButtonType.EBT_Upgrade].GetComponent<UICardUpgrade>();
            if (kUpgrade == null)
            {
                return;
            }
            kUpgrade.SetCardData(m_nGuid);
        }
        else if (kGo == m_kButton[(int)EButtonType.EBT_Advance])
        {
            if (!Singleton<SYSCardSystem>.Instance().CanAdvance(m_nGuid))
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Card_CanNotAdvance);
                return;
            }

            HideAllPanel();
            RefreshButton();
            m_kPanel[(int)EButtonType.EBT_Advance].gameObject.SetActive(true);
            kHighLightList[(int)EButtonType.EBT_Advance].gameObject.SetActive(true);
            kIconList[(int)EButtonType.EBT_Advance].gameObject.transform.localPosition = vIconCheckedPos;
            UICardAdvance kAdvance = m_kPanel[(int)EButtonType.EBT_Advance].GetComponent<UICardAdvance>();
            if (kAdvance == null)
            {
                return;
            }
            kAdvance.SetCardData(m_nGuid);
        }
        else if (kGo == m_kButton[(int)EButtonType.EBT_Stone])
        {
            if (!Singleton<SYSCardSystem>.Instance().CanInsetStone(m_nGuid))
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_CARD_STONELIMIT);
                return;
            }

            RefreshButton();
            HideAllPanel();
            m_kPanel[(int)EButtonType.EBT_Stone].gameObject.SetActive(true);
            kHighLightList[(int)EButtonType.EBT_Stone].gameObject.SetActive(true);
            kIconList[(int)EButtonType.EBT_Stone].gameObject.transform.localPosition = vIconCheckedPos;
            UICardStone kStone = m_kPanel[(int)EButtonType.EBT_Stone].GetComponent<UICardStone>();
            if (kStone == null)
            {
                return;
            }
            kStone.SetCardData(m_nGuid);
        }
        else if (kGo == m_kButton[(int)EButtonType.EBT_AdvStar])
        {
            Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_FiveStarView);
        }
    }

    /// <summary>
    /// Resets highlights and icon depth for indexes 0 to All_Button_Count - 2, covering detail
    /// through stone; the five-star entry is left alone because it has no panel here.
    /// </summary>
    void RefreshButton()
    {
        for (int i = 0; i < All_Button_Count - 1; i++)
        {
            kHighLightList[i].gameObject.SetActive(false);
            kIconList[i].gameObject.transform.localPosition = vIconDefaultPos;
        }
    }

    /// <summary>
    /// Loads the full card art named by the card's CSV row into m_kBigCardTex, then fades it in
    /// along with its background. A missing row leaves both hidden.
    /// </summary>
    void OnShowBigCard(GameObject kGo)
    {
        string strPath = string.Empty;
        CSVCard.Item kItem = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
        if (kItem == null)
        {
            return;
        }
        strPath = kItem.strCard;
        RenderUtility.LoadUITexture(m_kBigCardTex, strPath, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        m_kBigCardTex.gameObject.SetActive(true);

        //添加渐变动画
        m_kBigCardTex.GetComponent<PanelFade>().SetTextureAlpha(true);
        m_kBigCardBg.gameObject.SetActive(true);
    }

    /// <summary>
    /// Clicking the enlarged texture fades it out and hides the background.
    /// </summary>
    void OnHideBigCard(GameObject kGo)
    {
        //添加渐变动画
        m_kBigCardTex.GetComponent<PanelFade>().SetTextureAlpha(false);
        m_kBigCardBg.gameObject.SetActive(false);
    }

    public void ShowSkillTips()
    {
        m_kLabTips.text = m_strSkillList;
    }

    /// <summary>
    /// Indexes outside 0 to 3 are ignored and the label keeps its text.
    /// </summary>
    public void ShowPassiveSkillTips(int nIndex)
    {
        if (nIndex < 0 || nIndex > MAX_PASSIVESKILL_COUNT - 1)
        {
            return;
        }
        m_kLabTips.text = m_strPassiveSkillList[nIndex];
    }

    void HideAllPanel()
    {
        for (int i = 0; i < m_kPanel.Length; i++)
        {
            m_kPanel[i].SetActive(false);
        }
    }

    /// <summary>
    /// The left arrow steps back through m_nGuidList and any other sender steps forward, wrapping
    /// at both ends.
    /// </summary>
    void OnChangeCard(GameObject kGo)
    {
        int nDir = 0;
        if (kGo == m_kBtnArrowL)
        {
            nDir = -1;
        }
        else
        {
            nDir = 1;
        }

        // With guids [a, b, c] and a shown, left gives i + nDir = -1 and wraps to c. Right from c
        // gives 3 and wraps to a. If m_nGuid is not in the list, it stays unchanged.
        for (int i = 0; i < m_nGuidList.Count; i++)
        {
            if (m_nGuid == m_nGuidList[i])
            {
                if (i + nDir >= 0 && i + nDir < m_nGuidList.Count)
                {
                    m_nGuid = m_nGuidList[i + nDir];
                }
                else if (i + nDir < 0)
                {
                    m_nGuid = m_nGuidList[m_nGuidList.Count - 1];
                }
                else if (i + nDir >= m_nGuidList.Count)
                {
                    m_nGuid = m_nGuidList[0];
                }
                break;
            }
        }
        // Refetches the card so that UpdateButtonState checks the new card's quality and csv id.
        m_kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        RefreshCard();
        m_kBigCard.gameObject.SetActive(true);

        UpdateButtonState();

        // Re-clicks the first active tab so it reloads for the new card; if the advance or stone
        // check now fails, the detail tab is shown instead.
        for (int i = 0; i < m_kPanel.Length; i++)
        {
            if (m_kPanel[i].activeSelf == true)
            {
                HideAllPanel();
                OnClickBtn(m_kButton[i]);
                if (!m_kPanel[i].activeSelf)
                {
                    OnClickBtn(m_kButton[(int)EButtonType.EBT_Detail]);
                }
                break;
            }
        }
    }
}
