/*
 * Runs an activity screen with three panels: a select panel of four cards with their collected
 * percentages, a mode panel with a carousel of the same cards and three difficulty buttons, and a
 * result panel. Awake builds the card widgets and the title, and Start wires the buttons. Each
 * frame, Update reruns refreshUI when the player's activity-asset dirty flag changes, and it
 * resets the carousel's percent label. refreshUI reads the activity object and the player's
 * integer list: entries 0 to 3 are per-card percents and entry 8 is the overall percent. Draw
 * opens a lottery screen that can call back OnLotteryFinish.
 */
using UnityEngine;
using sanguoprotocol;
using System;


public class UIActivityCRGoldCard : MonoBehaviour {
   
    public GameObject m_kAnchor;
    /// <summary>
    /// Title component created in initTitle. Its left-return state is switched on when moving to
    /// the mode panel and off again in OnTitleReturnL.
    /// </summary>
    UITitle m_kTitle = null;

    
    public GameObject m_kPanelSelectCard;
    public GameObject m_kPanelSelectMode;
    public GameObject m_kPanelResult;
    public UICRGoldCardResult m_kResultUI;
    
    /// <summary>
    /// Every lookup in this class uses this id. It stays 0 until SetActivityID is called.
    /// </summary>
    int m_nActivityID = 0;
    public UILabel m_lblGotPercent;
    public GameObject m_kNotGotDesc;
    public GameObject m_kGotDesc;
    
    /// <summary>
    /// Select cards start at x = -350 and step 700/3 ≈ 233.3, so card 3 sits near x = 350 and the
    /// row is centred.
    /// </summary>
    static Vector3 SELECT_CARD_ORI_POS = new Vector3(-350.0f, 13.6f, 0);
    static Vector3 SELECT_CARD_POS_INTERNAL = new Vector3(700.0f/3, 0, 0);
    
    /// <summary>
    /// Sizes every per-card array here, and bounds the per-card entries 0 to 3 read from the
    /// player's integer list.
    /// </summary>
    public static int CARD_COUNT = 4;
    private static int MODE_COUNT = 3;
    
    public GameObject[] m_kGotPercentObj = new GameObject[CARD_COUNT];
    public UILabel[] m_kGotPercentLbl = new UILabel[CARD_COUNT];
    public UITexture[] m_kGotPercentTex = new UITexture[CARD_COUNT];

    GameObject[] m_kCardObjOnSelect = new GameObject[CARD_COUNT];
    UIRemoteCard[] m_kCardUIOnSelect = new UIRemoteCard[CARD_COUNT];

    public GameObject m_kSelectModeGrid;
    public UILabel m_kModePercent;
    public UICardShow m_kModeShow;

    public GameObject m_kGot;
    public UILabel m_lblGotDesc;
    public GameObject m_kContinue;
    public GameObject m_kChange;
    public GameObject m_kFight;
    public GameObject m_kDraw;

    /// <summary>
    /// A second, separate set of card widgets for the mode panel's carousel.
    /// </summary>
    GameObject[] m_kCardObjOnMode = new GameObject[CARD_COUNT];
    UIRemoteCard[] m_kCardUIOnMode = new UIRemoteCard[CARD_COUNT];
    
    public GameObject[] m_arrModeBtn = new GameObject[MODE_COUNT];

    static Vector3 SELECT_CARD_MODE_ORI_POS = new Vector3(0, 0, 12);
    /// <summary>
    /// 1030/3 is integer division, so the step is 343 rather than 343.33, and card 3 sits at x =
    /// 1029.
    /// </summary>
    static Vector3 SELECT_CARD_MODE_POS_INTERNAL = new Vector3(1030/3, 0, 0);

    /// <summary>
    /// setCardPercent maps 0 to 100 linearly onto this range: 0% gives -144.9, 50% gives 0 and 100%
    /// gives 144.9.
    /// </summary>
    private static float MIN_GOT_OBJ_Y = -144.9f;
    private static float MAX_GOT_OBJ_Y = 144.9f;
    /// <summary>
    /// Entry of the player's integer list holding the overall percent, which refreshUI shows and
    /// compares against 100.
    /// </summary>
    static int PERCENT_INDEX = 8;

    /// <summary>
    /// The card arrays are filled here, so they are populated before Update's first refreshUI reads
    /// them.
    /// </summary>
    void Awake()
    {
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
        // Each select card is parented to the select panel, placed at origin + step * i, and
        // shrunk to 60%.
        for (int i = 0; i < CARD_COUNT; i++)
        {
            this.m_kCardUIOnSelect[i] = UICardFactory.GetUIRemoteCard();
            this.m_kCardObjOnSelect[i] = this.m_kCardUIOnSelect[i].gameObject;
            UIManager.AddChild(m_kPanelSelectCard, this.m_kCardObjOnSelect[i]);
            this.m_kCardObjOnSelect[i].transform.localPosition = SELECT_CARD_ORI_POS + SELECT_CARD_POS_INTERNAL * i;
            this.m_kCardObjOnSelect[i].transform.localScale = new Vector3(0.6f, 0.6f, 1.0f);
        }

        for (int i = 0; i < CARD_COUNT; i++)
        {
            this.m_kCardUIOnMode[i] = UICardFactory.GetUIRemoteCard();
            this.m_kCardObjOnMode[i] = this.m_kCardUIOnMode[i].gameObject;
            UIManager.AddChild(m_kSelectModeGrid, this.m_kCardObjOnMode[i]);
            this.m_kCardObjOnMode[i].transform.localPosition = SELECT_CARD_MODE_ORI_POS + SELECT_CARD_MODE_POS_INTERNAL * i;
            this.m_kCardObjOnMode[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            // Registering card i at carousel slot i makes the carousel's current index equal the
            // card index, which refreshModePercent and onSelectMode rely on.
            m_kModeShow.m_arrCard[i] = m_kCardObjOnMode[i];
            m_kModeShow.m_arrCard[i].SetActive(true);
        }
    }

    /// <summary>
    /// Last seen value of the dirty flag. Starting at 0 makes the first Update refresh whenever the
    /// global flag is nonzero.
    /// </summary>
    int m_nDataDirtyflag = 0;
    void Update()
    {
        // Comparing against the stored value makes refreshUI run once per change of player data
        // rather than every frame.
        if (m_nDataDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ActivityAsset))
        {
            refreshUI();
            m_nDataDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ActivityAsset);
        }
        // Runs every frame regardless of the flag, so the label follows the carousel as it
        // scrolls.
        refreshModePercent();
    }

    void refreshModePercent()
    {
        int nCurIndex = m_kModeShow.GetCurrentIndex();
        var kData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
        // Without player data, this warning is logged every frame and the label keeps its last
        // text.
        if( null == kData)
        {
            Debug.LogWarning("can not found data activity id: "+m_nActivityID);
            return;
        }
       // The label shows the percent of the card currently on display.
       int nPercent = kData.iParam[nCurIndex];
       m_kModePercent.text = UTF8String.ActivityGoldCardPercentDesc(nPercent);
    }

    void initTitle()
    {
       
        GameObject kTitle = UIManager.GetTitleUI();
        
        UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0.0f, 285.2761f, -75.0f);
        m_kTitle = kTitle.GetComponent<UITitle>();
    }

    /// <summary>
    /// Broadcasts the activity-finish message before closing the screen. OnLotteryFinish ends
    /// through this same path.
    /// </summary>
    void OnTitleReturn()
    {
        MessageHelper.Broadcast(MessageName.MN_BattleActivityFinish);
        Singleton<UIManager>.Instance().CloseCRGoldCardUI();
    }

    void uiListen()
    {
        // The three mode buttons share onSelectMode, which tells them apart by comparing the
        // clicked object with m_arrModeBtn.
        UIEventListener.Get(m_kFight).onClick += new UIEventListener.VoidDelegate(onSelectCard);
        UIEventListener.Get(m_kDraw).onClick += new UIEventListener.VoidDelegate(onDrawCard);
        for (int i = 0; i < MODE_COUNT; i++)
        {
            UIEventListener.Get(m_arrModeBtn[i]).onClick += new UIEventListener.VoidDelegate(onSelectMode);
        }
    }


    void onSelectCard(GameObject kGo)
    {
        SYSActivityCRGoldCard kActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityCRGoldCard;
        if (null == kActivity)
        {
            return;
        }

        // Once a card has been obtained, the click does nothing and the panels stay as they are.
        if (kActivity.IsGotOneCard())
        {
            return;
        }
        else
        {
            // The integer overload of Random.Range excludes the upper bound, so nIndex is 0 to 3.
            int nIndex = UnityEngine.Random.Range(0, CARD_COUNT);

            var kData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
            if (null == kData || kData.iParam.Count < nIndex)
            {
                Debug.LogWarning("can not found data activity id: " + m_nActivityID);
                return;
            }
            
            SetSelectIndex(nIndex);
            m_kResultUI.StartMarquee();
        }
        
        // Reached only after the marquee starts. It swaps to the mode panel and turns on the
        // title's left-return state, which OnTitleReturnL reverses.
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(true);

        m_kTitle.SetRetL(true);
    }

    void onDrawCard(GameObject kGo)
    {
        // The lottery screen gets a reference to this screen so it can reach its public members,
        // such as OnLotteryFinish.
        m_kUIObjectLottery = Singleton<UIManager>.Instance().ShowCRGoldDrawCardUI();
        UICRGoldCardLottery lottery = m_kUIObjectLottery.GetComponent<UICRGoldCardLottery>();
        lottery.m_kUICRGoldCard = this;
    }

    GameObject m_kUIObjectLottery;

    /// <summary>
    /// Same panel swap as onSelectCard, but the title's return state is left unchanged.
    /// </summary>
    public void SetPanelSelectMode()
    {
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(true);
    }
    public void OnTitleReturnL()
    {
        m_kPanelSelectCard.SetActive(true);
        m_kPanelSelectMode.SetActive(false);
        m_kTitle.SetRetL(false);
    }

    void onSelectMode(GameObject kGo)
    {
        int nClickIndex = -1;
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (kGo == m_arrModeBtn[i])
            {
                nClickIndex = i;
                break;
            }
        }

        // The difficulty is applied to whichever card the carousel is currently showing.
        int nCurIndex = m_kModeShow.GetCurrentIndex();
        // Buttons 0, 1 and 2 map to easy, medium and hard. BM_Easy is also the starting value.
        EActivityCRGoldCardBattleMode eMode = EActivityCRGoldCardBattleMode.BM_Easy;
        if (nClickIndex == 0)
        {
            eMode = EActivityCRGoldCardBattleMode.BM_Easy;
        }
        else if (nClickIndex == 1)
        {
            eMode = EActivityCRGoldCardBattleMode.BM_Medium;
        }
        else if (nClickIndex == 2)
        {
            eMode = EActivityCRGoldCardBattleMode.BM_Hard;
        }

        // Needs at least 15 military orders. With fewer, a message is shown and no request is
        // sent.
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < 15)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.MilitaryOrdersNotEnough);
            return;
        }
        SYSActivityCRGoldCard kActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityCRGoldCard;
        if (null != kActivity)
        {
            // The screen wait is set up before the difficulty request for the current card is
            // sent.
            Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent(15, 0f, 5f, 1, 2);
          
            kActivity.SelectCardDifficulty(nCurIndex, eMode);
        }
    }

    public void SetActivityID(int nActivityID)
    {
        // Refreshes at once rather than waiting for the dirty flag to change.
        m_nActivityID = nActivityID;
        refreshUI();
    }

    public void SetSelectIndex(int nIndex)
    {
        refreshUI();
    }

    public void SetResultIndex(int nIndex)
    {
        refreshUI();
    }

    void refreshUI()
    {
        SYSActivityCRGoldCard kActivity =
            Singleton<SYSActivitySystem>.Instance()
                .GetAcivity(m_nActivityID) as SYSActivityCRGoldCard;
        if (null == kActivity)
        {
            return;
        }
        // With a card obtained, the configured strParam1 text replaces the not-got text, and Draw,
        // Fight and the overall-percent label are hidden.
        if (kActivity.IsGotOneCard())
        {
            CSVActivity.Item kItem = CSVActivity.Instance().GetItem(m_nActivityID);

            m_kGotDesc.GetComponent<UILabel>().text = kItem.strParam1;
            m_kGotDesc.gameObject.SetActive(true);
            m_kNotGotDesc.gameObject.SetActive(false);

            m_kDraw.gameObject.SetActive(false);
            m_kFight.gameObject.SetActive(false);
            m_lblGotPercent.gameObject.SetActive(false);
        }
        else
        {
            // This branch runs only when no card is obtained, so it shows the not-got text. The
            // got text is not hidden here.
            m_kNotGotDesc.gameObject.SetActive(!kActivity.IsGotOneCard());
        }

        var kData = Singleton<SYSActivitySystem>.Instance().GetPlayerDataById(m_nActivityID);
        // Missing data returns after the got/not-got state is set, but before any percent or card
        // is updated.
        if (null == kData)
        {
            Debug.LogWarning("can not found data activity id: " + m_nActivityID);
            return;
        }
        int nAllPercent = kData.iParam[PERCENT_INDEX];
        m_lblGotPercent.text = UTF8String.ActivityGoldCardPercentDesc(nAllPercent);

        // This runs after the got-card branch, so at 100 or more Draw is shown even when a card
        // was already obtained. Below 100 neither button is changed here.
        if (nAllPercent >= 100)
        {
            m_kDraw.gameObject.SetActive(true);
            m_kFight.gameObject.SetActive(false);
        }

        for (int i = 0; i < CARD_COUNT; i++)
        {
            int nCsvId = kActivity.GetCardCsvID(i);
            // Each card is built from the activity's csv id, with fixed values 1 and 0 for the
            // other two arguments.
            Card kCard = new Card(nCsvId,
                1,
                0);

            if (null != kCard)
            {
                m_kCardUIOnSelect[i].SetReomoteCard(kCard);
                m_kCardUIOnSelect[i].gameObject.SetActive(true);

                // Card i's percent becomes the texture's alpha cutoff as a fraction, for example
                // 40 gives 0.4.
                m_kGotPercentTex[i].material.SetFloat("_AlphaCutoff", kData.iParam[i]/100f);
                m_kGotPercentTex[i].gameObject.SetActive(true);
                
            }
            
        }

        // Carousel cards get the same card data, but they are neither shown nor hidden here.
        for (int i = 0; i < CARD_COUNT; i++)
        {

            int nCsvId = kActivity.GetCardCsvID(i);
            Card kCard = new Card(nCsvId,
                1,
                0);
            if (null != kCard)
            {
                m_kCardUIOnMode[i].SetReomoteCard(kCard);
            }
        }
    }

    public void SetResult()
    {
        m_kPanelSelectCard.SetActive(false);
        m_kPanelSelectMode.SetActive(false);
        m_kPanelResult.SetActive(true);
        // The result panel is given the activity id and waits on that activity's result.
        m_kResultUI.WaitResult(m_nActivityID);
    }

    /// <summary>
    /// Example for 25%: y = -144.9 + 289.8 × 0.25 = -72.45, with x and z kept. The alpha cutoff
    /// becomes 0.25.
    /// </summary>
    void setCardPercent(int nIndex, int nPercent)
    {
        m_kCardUIOnSelect[nIndex].gameObject.SetActive(true);
        m_kGotPercentLbl[nIndex].text = UTF8String.ActivityGoldCardPercentDesc(nPercent);
        Vector3 kPos = m_kGotPercentObj[nIndex].transform.localPosition;
        float fTargetY = MIN_GOT_OBJ_Y + (MAX_GOT_OBJ_Y - MIN_GOT_OBJ_Y) * (nPercent / 100.0f);
        m_kGotPercentObj[nIndex].transform.localPosition = new Vector3(kPos.x, fTargetY, kPos.z);
        m_kGotPercentObj[nIndex].SetActive(true);
        
        m_kGotPercentTex[nIndex].material.SetFloat("_AlphaCutoff", nPercent/ 100.0f);
        
        m_kGotPercentTex[nIndex].gameObject.SetActive(true);
    }

    public void OnLotteryFinish()
    {
        // Closes the lottery screen first, then leaves by the same path as the title return.
        Singleton<UIManager>.Instance().CloseCRGoldDrawCardUI();
        OnTitleReturn();
    }

    public int GetActivityId()
    {
        return m_nActivityID;
    }
}
