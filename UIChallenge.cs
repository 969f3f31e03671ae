/*
 * Shows the challenge cards of one of four countries in two scrollable grids, switched by four
 * buttons. Awake attaches the shared title bar and routes a message to OnTitleReturn. Start wires
 * the buttons, builds fixed pools of slots with InitUI, selects Wei and fills the grids through
 * RefreshBaseUI, then marks countries that have an open challenge activity. Clicking a slot
 * reaches ShowLevelPanel, which swaps the base panel for the level panel; OnTitleReturn swaps back
 * or closes the screen.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChallenge : MonoBehaviour
{
    public GameObject[] m_kButton;
    public GameObject[] m_kButtonBg;
    public GameObject[] m_kBtnIcon;

    public GameObject m_kJueXingGrid;
    public GameObject m_kDuoTianGrid;
    public GameObject m_kItem;

    public GameObject m_kAnchor;
    public GameObject m_kLevelPanel;
    public GameObject m_kBasePanel;
    public UIDraggablePanel m_kJueXingDraggablePanel;
    public UIDraggablePanel m_kDuoTianDraggablePanel;

    /// <summary>
    /// Selected country as an ECountryType value from 1 to 4; array lookups subtract 1 from it.
    /// </summary>
    public int m_nCountryType;

    /// <summary>
    /// Values are cast straight to ENation when querying card lists, so the code relies on both
    /// enums numbering the countries alike.
    /// </summary>
    public enum ECountryType
    {
        ECT_None = 0,
        ECT_Wei = 1,
        ECT_Shu = 2,
        ECT_WU  = 3,
        ECT_QUN = 4,
    }

    /// <summary>
    /// Assigned in Start only when an open challenge activity is found, and ShowActivityIcon is
    /// called only after that assignment.
    /// </summary>
    private SYSActivityChallenge kActChallenge;
    private List<UIChallengeBaseItem> m_kJueXingList = new List<UIChallengeBaseItem>();
    private List<UIChallengeBaseItem> m_kDuoTianList = new List<UIChallengeBaseItem>();

    /// <summary>
    /// Pool sizes are the system's maximum count plus one; the extra slot holds the closing
    /// placeholder with card id 0.
    /// </summary>
    private int m_nMaxJueXingCount;
    private int m_nMaxDuoTianCount;

    public SpringPanel m_kSpringJueXing;
    public SpringPanel m_kSpringDuoTian;

    void Awake()
    {
        GameObject obj = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, obj);
        obj.transform.localPosition = new Vector3(0, 285.2761f, -11);
        obj.GetComponent<UITitle>().SetTitleType(UITitle.ETitleType.BOSS_CHALLENGE);

        // Removed again in OnDestroy, so the handler goes away with the screen.
        MessageHelper.AddListener(MessageName.MN_CompoundSucess, OnTitleReturn);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.MN_CompoundSucess, OnTitleReturn);
    }

    void Start()
    {
        // ECT_QUN is 4, so this wires m_kButton entries 0 to 3; the button arrays need at least
        // four entries.
        for (int i = 0; i < (int)ECountryType.ECT_QUN; i++)
        {
            UIEventListener.Get(m_kButton[i]).onClick += OnChangeType;
        }
        m_nCountryType = (int)ECountryType.ECT_Wei;

        InitUI();
        RefreshBaseUI();

        // Only the first open challenge-type activity found drives the country badges; the loop
        // stops there.
        foreach (KeyValuePair<int, CSVActivity.Item> kItem in CSVActivity.Instance().m_kItems)
        {
            CSVActivity.Item csvItem = kItem.Value;
            SYSAcivityBase kSys = Singleton<SYSActivitySystem>.Instance().GetAcivity(csvItem.id);
            // An activity with no system entry is skipped.
            if (kSys == null)
                continue;
            if ((csvItem.nType == (int)SYSActivitySystem.EActivityType.EAT_Challenge) && kSys.IsOpen())
            {
                kActChallenge = Singleton<SYSActivitySystem>.Instance().GetAcivity(csvItem.id) as SYSActivityChallenge;
                ShowActivityIcon();
                break;
            }
        }

    }

    /// <summary>
    /// Creates every slot up front by cloning the hidden template m_kItem into each grid and
    /// hooking it to its drag panel; RefreshBaseUI only reassigns these slots. A null child or a
    /// missing component stops the rest of the build.
    /// </summary>
    void InitUI()
    {
        // add item 
        m_nMaxJueXingCount = Singleton<SYSChallengeSystem>.Instance().GetMaxJueXingCount() + 1;
        m_nMaxDuoTianCount = Singleton<SYSChallengeSystem>.Instance().GetMaxDuoTianCount() + 1;

        m_kItem.SetActive(false);
        // 绝型(绝神)
        for (int i = 0; i < m_nMaxJueXingCount; i++)
        {
            GameObject kChild = NGUITools.AddChild(m_kJueXingGrid.gameObject, m_kItem);
            if (kChild == null) return;
            UIChallengeBaseItem kItem = kChild.GetComponent<UIChallengeBaseItem>();
            if (kItem == null) return;
            kItem.GetComponent<UIDragPanelContents>().draggablePanel = m_kJueXingDraggablePanel;
            m_kJueXingList.Add(kItem);
        }
        // 夺天
        for (int i = 0; i < m_nMaxDuoTianCount; i++)
        {
            GameObject kChild = NGUITools.AddChild(m_kDuoTianGrid.gameObject, m_kItem);
            if (kChild == null) return;
            UIChallengeBaseItem kItem = kChild.GetComponent<UIChallengeBaseItem>();
            if (kItem == null) return;
            kItem.GetComponent<UIDragPanelContents>().draggablePanel = m_kDuoTianDraggablePanel;
            m_kDuoTianList.Add(kItem);
        }
    }

    /// <summary>
    /// Maps the pressed button to its country, sets the challenge system's init-item flag on the
    /// first press, and redraws.
    /// </summary>
    private void OnChangeType(GameObject kGo)
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_OPEN_UI, "charCreateScene/cardFlyIn");
        if (!Singleton<SYSChallengeSystem>.Instance().bInitItem)
        {
            Singleton<SYSChallengeSystem>.Instance().SetInitItemFlag(true);
        }
        if (kGo == m_kButton[0])
        {
            m_nCountryType = (int)ECountryType.ECT_Wei;
           
        }
        if (kGo == m_kButton[1])
        {
            m_nCountryType = (int)ECountryType.ECT_Shu;
           
        }
        if (kGo == m_kButton[2])
        {
            m_nCountryType = (int)ECountryType.ECT_WU;
           
        }
        if (kGo == m_kButton[3])
        {
            m_nCountryType = (int)ECountryType.ECT_QUN;
          
        }

        RefreshBaseUI();
    }

    void Update()
    {

    }

    /// <summary>
    /// Hides every slot, then refills each pool from the start: slot i gets the i-th card of the
    /// country and slot Count gets placeholder id 0, and SetCardID reactivates each slot it
    /// touches. With 3 cards and a pool of 5, slots 0 to 3 show and slot 4 stays hidden. The card
    /// lists must therefore be no longer than the maximum counts InitUI used. Finally both grids
    /// are laid out again and both springs scroll back to x 0.
    /// </summary>
    private void RefreshBaseUI()
    {
        // refresh buttons
        InitButton();
        m_kButtonBg[m_nCountryType-1].SetActive(true);
        for(int i = 0; i < m_kJueXingList.Count; i++)
        {
            m_kJueXingList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_kDuoTianList.Count; i++)
        {
            m_kDuoTianList[i].gameObject.SetActive(false);
        }
   
        List<int> kJueXingCards = Singleton<SYSChallengeSystem>.Instance().GetJueXingCardListByCountry((ENation)m_nCountryType);
        List<int> kDuoTianCards = Singleton<SYSChallengeSystem>.Instance().GetDuoTianCardListByCountry((ENation)m_nCountryType);
 
            for (int i = 0; i < kJueXingCards.Count; i++)
            {
                m_kJueXingList[i].SetCardID(kJueXingCards[i]);
            }
            m_kJueXingList[kJueXingCards.Count].SetCardID(0);
  

            m_kJueXingGrid.GetComponent<UIGrid>().repositionNow = true;

           

            for (int i = 0; i < kDuoTianCards.Count; i++)
            {
                m_kDuoTianList[i].SetCardID(kDuoTianCards[i]);
            }
            m_kDuoTianList[kDuoTianCards.Count].SetCardID(0);
            m_kDuoTianList[kDuoTianCards.Count].gameObject.SetActive(true);
            m_kDuoTianGrid.GetComponent<UIGrid>().repositionNow = true;
        m_kSpringJueXing.target.x = 0;
        m_kSpringJueXing.enabled = true;
        m_kSpringDuoTian.target.x = 0;
        m_kSpringDuoTian.enabled = true;
    }

    /// <summary>
    /// Clears every button highlight so that RefreshBaseUI can light just the selected one.
    /// </summary>
    private void InitButton()
    {
        for (int i = 0; i < (int)ECountryType.ECT_QUN; i++)
        {
            m_kButtonBg[i].SetActive(false);
        }
    }

    /// <summary>
    /// Maps a button index from 0 to 3 to its country value from 1 to 4; any other index gives 0.
    /// </summary>
    private int GetCountry(int nType)
    {
        int nCountry = 0;
        switch (nType)
        {
            case 0:
                nCountry = (int)ECountryType.ECT_Wei;
                break;
            case 1:
                nCountry = (int)ECountryType.ECT_Shu;
                break;
            case 2:
                nCountry = (int)ECountryType.ECT_WU;
                break;
            case 3:
                nCountry = (int)ECountryType.ECT_QUN;
                break;
        }
        return nCountry;
    }

    /// <summary>
    /// Acts as a back step: with the level panel open it returns to the country view and tells the
    /// level panel to delete its remote card; otherwise it closes the challenge screen.
    /// </summary>
    private void OnTitleReturn()
    {
        if (m_kLevelPanel.activeSelf)
        {
            m_kBasePanel.SetActive(true);
            m_kLevelPanel.SetActive(false);
            m_kLevelPanel.GetComponent<UIChallengeLevel>().DeleteRemoteCard();
        }
        else
        {
            Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_BOSS_CHALLENGE);
        }
    }

    private float GetJueXingPosition(int nCountry)
    {
        float fValue = 0;
        switch (nCountry)
        {
            case (int)ECountryType.ECT_Wei:
                fValue = 181.333f;
                break;
            case (int)ECountryType.ECT_Shu:
                fValue = 181.333f;
                break;
            case (int)ECountryType.ECT_WU:
                fValue = 136f;
                break;
            case (int)ECountryType.ECT_QUN:
                fValue = 181.333f;
                break;
        }
        fValue = 140f;
        return fValue;
    }

    private float GetDuoTianPosition(int nCountry)
    {
        float fValue = 0;
        switch (nCountry)
        {
            case (int)ECountryType.ECT_Wei:
                fValue = 181.333f;
                break;
            case (int)ECountryType.ECT_Shu:
                fValue = 544f;
                break;
            case (int)ECountryType.ECT_WU:
                fValue = 136f;
                break;
            case (int)ECountryType.ECT_QUN:
                fValue = 108.8f;
                break;
        }
        fValue = 140f;
        return fValue;
    }

    /// <summary>
    /// Reached through SendMessageUpwards from UIChallengeBaseItem when a slot with a real card is
    /// clicked.
    /// </summary>
    public void ShowLevelPanel(int nId)
    {
        m_kBasePanel.SetActive(false);
        m_kLevelPanel.SetActive(true);
        m_kLevelPanel.GetComponent<UIChallengeLevel>().ShowCard(nId);
    }
    /// <summary>
    /// Turns on the badge at index country minus 1 for each country in the activity state; this
    /// code only switches badges on, never off.
    /// </summary>
    public void ShowActivityIcon()
    {
        List<int> list = kActChallenge.GetActivityState();

        if(list.Contains((int)ECountryType.ECT_Wei))
        {
            m_kBtnIcon[0].SetActive(true);
        }
        if (list.Contains((int)ECountryType.ECT_Shu))
        {
            m_kBtnIcon[1].SetActive(true);
        }
        if (list.Contains((int)ECountryType.ECT_WU))
        {
            m_kBtnIcon[2].SetActive(true);
        }
        if (list.Contains((int)ECountryType.ECT_QUN))
        {
            m_kBtnIcon[3].SetActive(true);
        }
    }
}
