/*
 * Drives the gold card activity screen across three panels: picking one of four cards, picking a
 * difficulty for it, and showing the result. Awake builds the card widgets and the title, and
 * Start hooks their clicks. SetActivityID must then supply the activity, because every lookup goes
 * through m_nActivityID. Update polls the activity asset dirty flag to rebuild the card faces and
 * scratch layers, and refreshes the percentage of whichever card m_kModeShow has centred. Choosing
 * a mode hands the card index and difficulty to SYSActivityGoldCard, and SetResult later switches
 * to m_kResultUI to wait for the outcome.
 */
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// 金卡活动界面
/// </summary>
public class UIActivityGoldCard : MonoBehaviour {
    /// <summary>
    /// static members
    /// </summary>
    static Vector3 SELECT_CARD_ORI_POS      = new Vector3(-350.0f, 13.6f,   0.0f);
    /// <summary>
    /// Card i on the select panel sits at ORI_POS + INTERNAL * i, so the four cards land at x =
    /// -350, -116.67, 116.67 and 350, all at y 13.6. On the mode grid they sit at x = 0, 343, 686
    /// and 1029, all at z 12.
    /// </summary>
    static Vector3 SELECT_CARD_POS_INTERNAL = new Vector3(233.33333f,    0.0f,   0.0f);
    static Vector3 SELECT_CARD_MODE_ORI_POS = new Vector3(0.0f, 0.0f, 12.0f);
    static Vector3 SELECT_CARD_MODE_POS_INTERNAL = new Vector3(343.0f, 0.0f, 0.0f);

    static int CARD_COUNT = 4;
    static int MODE_COUNT = 3;

    /// <summary>
    /// Vertical range for a scratch layer in setCardPercent: 0% maps to -144.9, 100% to 144.9.
    /// </summary>
    static float MIN_GOT_OBJ_Y = -144.9f;
    static float MAX_GOT_OBJ_Y = 144.9f;

    /// <summary>
    /// members
    /// </summary>
    public GameObject[] m_kGotPercentObj = new GameObject[CARD_COUNT];  // 刮开的层面
    public UILabel[] m_kGotPercentLbl = new UILabel[CARD_COUNT];        // 刮开的层面数字
    public UITexture[] m_kGotPercentTex = new UITexture[CARD_COUNT];    // 刮开的层面图片
    /// <summary>
    /// Card widgets come from UICardFactory in initCardUI, one set per panel. Index i in each array
    /// is the same card slot as index i of the activity's iParam list.
    /// </summary>
    private GameObject[] m_kCardObjOnSelect = new GameObject[CARD_COUNT];
    private UIRemoteCard[] m_kCardUIOnSelect = new UIRemoteCard[CARD_COUNT];
    private GameObject[] m_kCardObjOnMode = new GameObject[CARD_COUNT];
    private UIRemoteCard[] m_kCardUIOnMode = new UIRemoteCard[CARD_COUNT];
    public GameObject[] m_arrModeBtn = new GameObject[MODE_COUNT];

    public GameObject m_kAnchor;
    UITitle m_kTitle;
    public GameObject m_kPanelSelectCard;
    public GameObject m_kPanelSelectMode;
    public GameObject m_kPanelResult;
    public UIGoldCardResult m_kResultUI;

    /// <summary>
    /// Stays 0 until SetActivityID is called. Before that, the lookups in refreshUI and the click
    /// handlers search for activity 0.
    /// </summary>
    int m_nActivityID = 0;

    // 翻开之前的 UI
    public GameObject m_kNotGotDesc;    // "翻开一张卡"
    public GameObject m_kGotDesc;       // "再翻一张"

    
    // 选择模式UI
    public GameObject m_kSelectModeGrid;
    public UILabel m_kModePercent;                  // 获得层数的数字
    public UICardShow m_kModeShow;
    
    // 翻开新卡
    public GameObject m_kGot;           // 获得点数描述
    public UILabel m_lblGotDesc;
    public GameObject m_kContinue;      // 点击按钮继续
    public GameObject m_kChange;        // 点击按钮换一张

    /// <summary>
    /// Last seen value of the DTI_ActivityAsset dirty flag. It starts at 0, so the first Update
    /// refreshes unless the flag is also 0.
    /// </summary>
    int m_nDataDirtyflag;
    void Awake()
    {
        // Must run before uiListen in Start, which subscribes to the card objects created here.
        initCardUI();
        initTitle();
        m_kResultUI.Init();
    }
    void Start()
    {
        uiListen();
    }

    void initCardUI()
    {
        // card on select card
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            m_kCardUIOnSelect[i] = UICardFactory.GetUIRemoteCard();
            m_kCardObjOnSelect[i] = m_kCardUIOnSelect[i].gameObject;

            UIManager.AddChild(m_kPanelSelectCard, m_kCardObjOnSelect[i]);
            // For i = 2: -350 + 233.33333 * 2 = 116.67 on x, at 60% scale.
            m_kCardObjOnSelect[i].transform.localPosition = SELECT_CARD_ORI_POS + SELECT_CARD_POS_INTERNAL * i;
            m_kCardObjOnSelect[i].transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);
        }

        // card on select mode
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            m_kCardUIOnMode[i] = UICardFactory.GetUIRemoteCard();
            m_kCardObjOnMode[i] = m_kCardUIOnMode[i].gameObject;

            UIManager.AddChild(m_kSelectModeGrid, m_kCardObjOnMode[i]);
            m_kCardObjOnMode[i].transform.localPosition = SELECT_CARD_MODE_ORI_POS + SELECT_CARD_MODE_POS_INTERNAL * i;
            m_kCardObjOnMode[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            // Hands each mode-panel card to m_kModeShow, whose GetCurrentIndex later names the
            // card a difficulty is chosen for.
            m_kModeShow.m_arrCard[i] = m_kCardObjOnMode[i];
            m_kModeShow.m_arrCard[i].SetActive(true);
        }
    }

    void Update()
    {
        // A refresh happens only when the shared dirty flag changes, not on every frame.
        if(m_nDataDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ActivityAsset))
        {
            refreshUI();
            m_nDataDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ActivityAsset);
        }
        // Runs every frame so the percentage follows the card that m_kModeShow currently has
        // centred.
        refreshModePercent();
    }

    void refreshModePercent()
    {
        int nNowIndex = m_kModeShow.GetCurrentIndex();
        ActivityPlayerData kActivityData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
        if(kActivityData == null)
        {
            Debug.LogWarning("can not found data activity id: " + m_nActivityID);
            return;
        }
        // iParam[n] holds card n's gained percentage, read by the same index in refreshUI and
        // onSelectCard.
        m_kModePercent.text = UTF8String.ActivityGoldCardPercentDesc(kActivityData.iParam[nNowIndex]);
    }

    void initTitle()
    {
        GameObject kTitle = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0.0f, 285.2761f, -75.0f);
        m_kTitle = kTitle.GetComponent<UITitle>();
    }

    void OnTitleReturn()
    {
        // Announces the end of the activity before closing, so listeners run while the UI still
        // exists.
        MessageHelper.Broadcast(MessageName.MN_BattleActivityFinish);
        Singleton<UIManager>.Instance().CloseGoldCardUI();
    }

    void uiListen()
    {
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            UIEventListener.Get(m_kCardObjOnSelect[i]).onClick += onSelectCard;
        }

        for(int i = 0; i < MODE_COUNT; ++i)
        {
            UIEventListener.Get(m_arrModeBtn[i]).onClick += onSelectMode;
        }
    }

    /// <summary>
    /// Clicks are ignored once the activity reports a card already taken, or when the activity is
    /// not a gold card activity.
    /// </summary>
    void onSelectCard(GameObject kGo)
    {
        // 当前是不是已经领取了卡片,如果领取了就点击无效
        SYSActivityGoldCard kGoldCardActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        if(kGoldCardActivity == null)
            return;
        if(kGoldCardActivity.IsGotOneCard())
            return;

        // Matches the clicked object against the select-panel cards to find its slot.
        int nChoicedIndex = -1;
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            if(kGo == m_kCardObjOnSelect[i])
            {
                nChoicedIndex = i;
                break;
            }
        }

        ActivityPlayerData kActivityData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
        if(kActivityData == null || kActivityData.iParam.Count < nChoicedIndex)
        {
            Debug.LogWarning("can not found data activity id: " + m_nActivityID);
            return;
        }
        // A card at 100% or more cannot be chosen. A message with the 100% text is shown instead.
        if(kActivityData.iParam[nChoicedIndex] >= 100)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(UTF8String.ActivityGoldCardPercentDesc(100));
            return;
        }
        SetSelectIndex(nChoicedIndex);
        // Centres the mode carousel on the chosen card, swaps to the mode panel, and puts the
        // title into the return state that OnTitleReturnL undoes.
        m_kModeShow.CenterToIndex(nChoicedIndex);
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(true);
        m_kTitle.SetRetL(true);
    }

    public void SetPanelSelectMode()
    {
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(true);
    }

    public void OnTitleReturnL()
    {
        // Left-return from the mode panel: shows the card panel again and clears the title's
        // left-return state.
        m_kPanelSelectCard.SetActive(true);
        m_kPanelSelectMode.SetActive(false);
        m_kTitle.SetRetL(false);
    }

    void onSelectMode(GameObject kGo)
    {
        // check button
        int nChoicedIndex = -1;
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            if(kGo == m_arrModeBtn[i])
            {
                nChoicedIndex = i;
                break;
            }
        }

        // The difficulty applies to the card the carousel currently shows, not necessarily the one
        // clicked on the select panel.
        int nCardIndex = m_kModeShow.GetCurrentIndex();
        EActivityGoldCardBattleMode eSelectedMode = EActivityGoldCardBattleMode.BM_Easy;
        // Button 0, 1 and 2 map to Easy, Medium and Hard. Any other match leaves the default,
        // Easy.
        if(nChoicedIndex == 0)
        {
            eSelectedMode = EActivityGoldCardBattleMode.BM_Easy;
        }
        else if(nChoicedIndex == 1)
        {
            eSelectedMode = EActivityGoldCardBattleMode.BM_Medium;
        }
        else if(nChoicedIndex == 2)
        {
            eSelectedMode = EActivityGoldCardBattleMode.BM_Hard;
        }

        // can mill
        if(SYSInfoSystem.Instance().GetMilitaryOrder() < 15) 
        {
            // Under 15 military orders, nothing is sent and a message is shown.
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.MilitaryOrdersNotEnough);
            return;
        }

        SYSActivityGoldCard pGoldCardActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        if(pGoldCardActivity != null)
        {
            // disable screen and set result panel as waiting
            Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent(GameEventID.GE_ActivityGoldCardReq,
                0, 5.0f, 1, 2);

            // The screen is blocked until GE_ActivityGoldCardReq arrives; then the activity system
            // receives the card slot and difficulty.
            pGoldCardActivity.SelectCardDifficulty(nCardIndex, eSelectedMode);
        }
    }

    public void SetActivityID(int nActivityID)
    {
        // Storing the ID before refreshUI lets the refresh find this activity's data.
        m_nActivityID = nActivityID;
        refreshUI();
    }

    /// <summary>
    /// Only refreshes the panel from the activity's current state.
    /// </summary>
    public void SetSelectIndex(int nIndex)
    {
        refreshUI();
    }

    public void SetResultIndex(int nIndex)
    {
        refreshUI();
    }

    /// <summary>
    /// Rebuilds the description, the four card faces with their percentage overlays, and the
    /// mode-panel card faces. It stops early if the activity or the player's data for it is
    /// missing.
    /// </summary>
    void refreshUI()
    {
        SYSActivityGoldCard pGoldCardActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        if(pGoldCardActivity == null)
            return;
        // desc
        if(pGoldCardActivity.IsGotOneCard())
        {
            // Once a card is taken, the "another card" hint shows the activity row's strParam1
            // text.
            CSVActivity.Item kActivity = CSVActivity.Instance().GetItem(m_nActivityID);
            m_kGotDesc.GetComponent<UILabel>().text = kActivity.strParam1;
            m_kGotDesc.gameObject.SetActive(true);
            m_kNotGotDesc.gameObject.SetActive(false);
        }
        else
        {
            // The "taken" hint is not hidden here once shown.
            m_kNotGotDesc.gameObject.SetActive(!pGoldCardActivity.IsGotOneCard());
        }

        // player daily data
        ActivityPlayerData kActivityData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
        if(kActivityData == null)
        {
            Debug.LogWarning("can not found data activity id: " + m_nActivityID);
            return;
        }

        // Card faces are built from the activity's CSV card IDs at level 1.
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            int nCardCsvID = pGoldCardActivity.GetCardCsvID(i);
            Card kCard = new Card(nCardCsvID, 1, 0);
            if(kCard != null)
            {
                m_kCardUIOnSelect[i].SetReomoteCard(kCard);
                m_kCardUIOnSelect[i].gameObject.SetActive(true);

                m_kGotPercentLbl[i].text = UTF8String.ActivityGoldCardPercentDesc(kActivityData.iParam[i]);
                m_kGotPercentObj[i].SetActive(true);
                // The shader cutoff follows the percentage: 40 becomes 0.4.
                m_kGotPercentTex[i].material.SetFloat("_AlphaCutoff", kActivityData.iParam[i] / 100.0f);
                m_kGotPercentTex[i].gameObject.SetActive(true);
            }
        }

        // cards on select mode panel
        for(int i = 0; i < CARD_COUNT; ++i)
        {
            // The mode panel shows the same four cards, so its faces are refreshed alongside the
            // select panel.
            int nCardCsvID = pGoldCardActivity.GetCardCsvID(i);
            Card kCard = new Card(nCardCsvID, 1, 0);
            if(kCard != null)
            {
                m_kCardUIOnMode[i].SetReomoteCard(kCard);
            }
        }
    }

    /// <summary>
    /// Hides both selection panels and shows the result panel, which waits for this activity's
    /// result.
    /// </summary>
    public void SetResult()
    {
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(false);
        m_kPanelResult.SetActive(true);

        m_kResultUI.WaitResult(m_nActivityID);
    }

    void setCardPercent(int nIndex, int nPercent)
    {
        m_kCardUIOnSelect[nIndex].gameObject.SetActive(true);

        m_kGotPercentLbl[nIndex].text = UTF8String.ActivityGoldCardPercentDesc(nPercent);

        Vector3 kPos = m_kGotPercentObj[nIndex].transform.localPosition;
        // Linear map onto the MIN/MAX range: 50% gives -144.9 + 289.8 * 0.5 = 0, and 100% gives
        // 144.9.
        float fOffset = MIN_GOT_OBJ_Y + (MAX_GOT_OBJ_Y - MIN_GOT_OBJ_Y) * (nPercent / 100.0f);
        m_kGotPercentObj[nIndex].transform.localPosition = new Vector3(kPos.x, fOffset, kPos.z);
        m_kGotPercentObj[nIndex].SetActive(true);

        // Same cutoff rule as refreshUI: nPercent / 100.
        m_kGotPercentTex[nIndex].material.SetFloat("_AlphaCutoff", nPercent / 100.0f);
        m_kGotPercentTex[nIndex].gameObject.SetActive(true);
    }
}
