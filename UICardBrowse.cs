/*
 * Shows the player's cards in a scrolling grid, four per row, with a default browsing mode and a
 * decompose mode for picking cards to break down. refBrowseUI rebuilds everything: it filters and
 * sorts the card guids, creates one row object per four cards and loads only the rows near the
 * visible position. Update drives the screen by polling dirty flags: the card system's flag, the
 * unlock-limit flag and four filter flags set by the filter setters. In decompose mode, the
 * selection kept in UISelectItemCard feeds the soul and blood totals in OnSelectChange.
 * OnDecConfirm and OnSendRequest use that selection and the rare-card counters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using sanguoprotocol;

public class UICardBrowse : MonoBehaviour
{
    private const int CARD_DEC_PROMPT_QUALITY = 3;
    private const int CARD_SELECT_COUNT = 5;
    private const int CARD_COUNT_PER_ROW = 4;              // 每行卡牌展示数量
    private const int FILTER_TYPE_COUNT = 3;

    /// <summary>
    /// Last card-system dirty flag seen by Update. Starting at 0 forces a rebuild on the first
    /// frame whenever the system's flag is nonzero.
    /// </summary>
    private int m_nCardDirtyFlag = 0;

    // 3D 正交投影Camera用到的Anchor用来动态生成Grid;在原始位置由NGUI会生成3个2D元素,利用它进行跨Camera展示
    public GameObject m_kAnchor;
    public UIGrid m_kGrid;
    public SpringPanel m_kSpringPanel;
    public UIPanel m_kDragPanel;

    public GameObject m_kItemSeed;
    public UILabel m_kCorrect;
    public UILabel m_kLabTechDesc;      // 分解界面的公会科技

    EBrowseState m_eBrowseState = EBrowseState.BS_Default;
    /// <summary>
    /// Set by onCardClick and read by onCardCompose and OnMessageConfirm, the single-card decompose
    /// path.
    /// </summary>
    int m_curSelectCardGUID = 0;

    /// <summary>
    /// Card guids in display order, filled by refBrowseUI. Index j sits in row j / 4, slot j % 4.
    /// </summary>
    private List<int> m_CurCardList = new List<int>();
    private CardListGenerator m_kCardListGenerator = new CardListGenerator();
    //----------------------------------
    private List<int> m_nQualityFilterList = new List<int>();
    private List<int> m_nMilitypeFilterList = new List<int>();
    private List<int> m_nAdvancedFilterList = new List<int>();
    private List<int> m_nCommonFilterList = new List<int>();

    //----------------------------------
    public GameObject m_kBuduiBtn;       // 部队按钮
    public GameObject m_kDecomposeBtn;   // 分解按钮
    public GameObject m_kDecConfirmBtn;  // 分解确定按钮
    public GameObject m_kDecCancelBtn;   // 分解取消按钮

    public GameObject m_kBtnFilter;
    public GameObject m_kFilterPanel;
    public GameObject m_kBtnCheckAllCard;//  行动卡片
    //-------------------------------------
    public GameObject m_kDefaultObj;    // 默认父节点
    public GameObject m_kDecomposeObj;  // 分解父节点
    public UILabel m_kDecomposeDesc;    // 分解界面的上的文字
    public UILabel m_kGetSoul;          // 分解界面的获得的魂玉
    public UILabel m_kGetBlood;         // 分解界面的获得的血晶

    //------------- title UI
    public GameObject kTitle;

    //多选稀有卡牌计数和提示信息
    private int mGoldNum = 0;
    private int mDiamondNum = 0;

    /// <summary>
    /// Used both as the vertical spacing between row objects and as the divisor that turns scroll
    /// offset into a row index.
    /// </summary>
    static float CellHeight = 315f;
    /// <summary>
    /// Both start at -10 so the first ReCalcResouces sees a change and loads rows. The release
    /// window -11..-9 is then skipped because every index is negative.
    /// </summary>
    int m_nLoadedIndex = -10;
    int m_nLastLoadedIndex = -10;
    //------------------
    private bool bQualityFlag = false;
    private bool bMilitypeFlag = false;
    private bool bAdvanceFlag = false;
    private bool bCommonFlag = false;


    /// <summary>
    /// Snapshot of the unlock-limit dirty flag. Update compares it each frame to refresh which
    /// buttons are shown.
    /// </summary>
    private int m_nLimitDirtyflag;
    /// <summary>
    /// Everything after the early return, including button bindings, the selection listener and the
    /// initial state, runs only when a title UI exists.
    /// </summary>
    void Awake()
    {
        kTitle = UIManager.GetTitleUI();
        if (kTitle == null)
        {
            return;
        }
        // The title is parented under the 3D anchor so it shows with the card grid, then pinned at
        // a fixed local offset.
        UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0f, 285.2761f, -25f);

        // clear child as we will load it in real-time
        m_kGrid.gameObject.transform.DetachChildren();
        //滚回最顶部
        m_kSpringPanel.target.y = -39.75973f;
        // Enabling the SpringPanel makes NGUI animate the scroll toward the target y set just
        // above.
        m_kSpringPanel.enabled = true;

        UIEventListener.Get(m_kBuduiBtn).onClick += OnBuduiClick;
        UIEventListener.Get(m_kDecomposeBtn).onClick += OnDecompose;
        UIEventListener.Get(m_kDecConfirmBtn).onClick += OnDecConfirm;
        UIEventListener.Get(m_kDecCancelBtn).onClick += OnDecCancel;
        UIEventListener.Get(m_kBtnFilter).onClick += OnShowFilter;

        // OnSelectChange keeps the decompose totals in step with selection changes made by the
        // card items. OnDestroy removes this listener.
        MessageHelper.AddListener(MessageName.MN_CardSelectChange, OnSelectChange);
        setBrowseState(EBrowseState.BS_Default);

        updateBtnActive();

        // For Kakao builds the confirm and cancel decompose buttons swap positions.
        if (CSVUtility.IsKakao())
        {
            Vector3 pos = m_kDecConfirmBtn.transform.localPosition;
            m_kDecConfirmBtn.transform.localPosition = m_kDecCancelBtn.transform.localPosition;
            m_kDecCancelBtn.transform.localPosition = pos;
        }

        //分解按钮  小红点
        int nRichCount = Singleton<SYSCardSystem>.Instance().GetAllRichCardGuid().Count;
        // For CR_Japanese the decompose button's third child is moved to x = 50, keeping its y and
        // z, whenever the red-dot prompt is bound. Other languages just bind the prompt when any
        // rich card exists.
        if(Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            if(nRichCount >0)
            {
                UIPromptManager.BindPrompt(m_kDecomposeBtn, true);
                Transform trans = m_kDecomposeBtn.transform.GetChild(2);
                if(trans != null)
                    trans.gameObject.transform.localPosition = new Vector3(50f, trans.gameObject.transform.localPosition.y, trans.gameObject.transform.localPosition.z);
            }
            else
                UIPromptManager.BindPrompt(m_kDecomposeBtn, false);
        }
        else
        {
            UIPromptManager.BindPrompt(m_kDecomposeBtn, nRichCount > 0);
        }
    }

    void OnShowFilter(GameObject kGo)
    {
        m_kFilterPanel.SetActive(true);
        ResourceMgr.ReplayAnimatioinForwards(m_kFilterPanel.gameObject, 1f);
    }

    /// <summary>
    /// Each setter replaces one filter list and raises its flag. Update rebuilds only once all four
    /// flags are up, so all four setters must be called before a filter change shows.
    /// </summary>
    void SetQualityFilterList(List<int> kList)
    {
        m_nQualityFilterList = kList;
        bQualityFlag = true;
    }
    void SetMiliTypeFilterList(List<int> kList)
    {
        m_nMilitypeFilterList = kList;
        bMilitypeFlag = true;
    }
    void SetAdvLevelFilterList(List<int> kList)
    {
        m_nAdvancedFilterList = kList;
        bAdvanceFlag = true;
    }
    void SetCommonFilterList(List<int>kList)
    {
        m_nCommonFilterList = kList;
        bCommonFlag = true;
    }

    /// <summary>
    /// Each button is shown only while its feature is unlocked. Update re-runs this when the limit
    /// dirty flag changes.
    /// </summary>
    void updateBtnActive()
    {
        m_kBuduiBtn.SetActive(SYSInfoSystem.Instance().IsOpened(TEMPLATE_ID.TPL_FuncUnlock_TroopMgr));
        m_kDecomposeBtn.SetActive(SYSInfoSystem.Instance().IsOpened(TEMPLATE_ID.TPL_FuncUnlock_CardSplit));
    }

    /// <summary>
    /// The shared selection and UIBrowseCardSeed state are reset here so they do not carry over
    /// into the next opening of this screen.
    /// </summary>
    void OnDestroy()
    {
        UISelectItemCard.ClearSelected();
        MessageHelper.RemoveListener(MessageName.MN_CardSelectChange, OnSelectChange);
        UIBrowseCardSeed.Reset();
    }

    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseCardBrowseUI();
    }

    void OnBuduiClick(GameObject kGo)
    {
        EBattleType eBattleType = EBattleType.EBT_None;
        Singleton<UIManager>.Instance().ShowBuduiUI(eBattleType).GetComponent<UIBudui>().Init(eBattleType);
    }    

    /// <summary>
    /// 分解
    /// </summary>
    public void OnDecompose(GameObject kGo)
    {
        //弹出分解的确定界面     
        setBrowseState(EBrowseState.BS_Decompose);
        // OnSelectChange must run before the rebuild so the decompose labels match the current
        // selection when the panel appears.
        OnSelectChange();
        refBrowseUI();

        //改变title标志
        kTitle.GetComponent<UITitle>().SetTitleType(UITitle.TITLETYPE.TYEP_GOLD00);
    }

    /// <summary>
    /// 分解确定
    /// </summary>
    public void OnDecConfirm(GameObject kGo)
    {
        // Decompose asks for confirmation only when at least one card is selected. Otherwise it
        // shows a notice and nothing is sent.
        List<int> cardguidList = UISelectItemCard.GetSelectedList();
        if(cardguidList.Count > 0)    //是否已经选择将卡牌
        {
            string goldcard = string.Empty;
            string dimondcard = string.Empty;
            string totalstr = string.Empty;

            // The rare-card note is built from the gold and diamond counters. Japanese joins the
            // parts with no separator, and other languages add ", " after each part. For example,
            // 2 gold and 0 diamond cards gives the formatted gold text followed by ", ".
            if(Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Japanese)
            {
                if(mGoldNum > 0)
                {
                    goldcard = string.Format(ConstString.UI_Card_SelectGold,mGoldNum);
                    totalstr += goldcard;
                }
                if(mDiamondNum > 0)
                {
                    dimondcard = string.Format(ConstString.UI_Card_SelectDiamond,mDiamondNum);
                    totalstr += dimondcard;
                }
            }
            else
            {
                if(mGoldNum > 0)
                {
                    goldcard = string.Format(ConstString.UI_Card_SelectGold,mGoldNum);
                    totalstr = totalstr + goldcard + ", ";
                }
                if(mDiamondNum > 0)
                {
                    dimondcard = string.Format(ConstString.UI_Card_SelectDiamond,mDiamondNum);
                    totalstr = totalstr + dimondcard + ", ";
                }
            }
            
            //判断是否存在稀有卡
            GameObject confirmBox = (mGoldNum == 0 && mDiamondNum == 0) ?
                                     Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Card_DecomposeCheck) :
                                     Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Card_YouSelect+totalstr+ConstString.UI_Card_DecomposeCheck);
            // Confirm goes to OnSendRequest and cancel just closes the dialog, leaving the
            // selection as it was.
            confirmBox.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnSendRequest;
            confirmBox.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else      //弹出提示
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PleaseSelectCardFirst);
        }
    }

    void OnSendRequest()
    {
         // 发送请求飘窗
        List<int> selectedList = UISelectItemCard.GetSelectedList();       
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent(TEMPLATE_ID.PTC_CS_CARDSPIT, 0f, 5f, 0, 1);

        Singleton<SYSCardSystem>.Instance().Decompose(selectedList);

        //分解音效
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "CardAudio/CardDecompose", false, 1.0f);

        // The selection and both rare counters are cleared after the request so the next round
        // starts from zero.
        UISelectItemCard.ClearSelected();
        mGoldNum = 0;   //多选稀有卡牌计数重置
        mDiamondNum = 0;
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    /// <summary>
    /// 分解取消
    /// </summary>
    void OnDecCancel(GameObject kGo)
    {
        // Leaving decompose mode resets the counters, clears the selection and rebuilds the list
        // with the default filter and sort.
        mGoldNum = 0;       //初始化现在选择的稀有卡牌数据为0
        mDiamondNum = 0;

        setBrowseState(EBrowseState.BS_Default);
        UISelectItemCard.ClearSelected();
        refBrowseUI();

        //改变title标志
        kTitle.GetComponent<UITitle>().SetTitleType(UITitle.TITLETYPE.TYEP_GOLD);
    }
    void Update()
    {
        // Rebuilds once all four filter lists have been set since the last rebuild, then lowers
        // the flags so it runs only once.
        if(bQualityFlag && bMilitypeFlag && bAdvanceFlag && bCommonFlag)
        {
            refBrowseUI();
            bQualityFlag = false;
            bMilitypeFlag = false;
            bAdvanceFlag = false;
            bCommonFlag = false;
        }

        // Syncs the unlock state of the buttons whenever the limit data changes.
        if (m_nLimitDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Limit))
        {
            updateBtnActive();
            m_nLimitDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Limit);
        }

        // 卡牌脏了，才重新加载
        if (m_nCardDirtyFlag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag())
        {
            // A card change triggers a full rebuild and recomputes the decompose totals. Only when
            // nothing changed does the frame check scrolling for lazy loading.
            m_nCardDirtyFlag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();

            OnSelectChange();
            refBrowseUI();
        }
        else
        {
            ReCalcResouces();
        }
    }

    /// <summary>
    /// Converts the grid's offset from the clip centre into a row index, e.g. offset 630 / 315 =
    /// row 2. It reloads only when that index differs from the one last handled.
    /// </summary>
    void ReCalcResouces()
    {
        // 计算已经加载的资源
        // 为正就是向下，为负就是向上
        m_nLoadedIndex = Mathf.RoundToInt((m_kGrid.transform.localPosition.y - m_kDragPanel.clipRange.y) / CellHeight);

        // 从最上方到最下方，依次调低/调高
        if (m_nLastLoadedIndex != m_nLoadedIndex)
        {
            ReLoadCard();
            m_nLastLoadedIndex = m_nLoadedIndex;
        }
    }

    /// <summary>
    /// Loads the window of rows index-1 to index+1, then releases rows from the previous window
    /// that fall outside the new one. With last = 2 and new = 3, rows 2-4 load and row 1 is
    /// released.
    /// </summary>
    void ReLoadCard()
    {
        List<int> releasedIndexList = new List<int>();
        // 加载
        for (int i = m_nLoadedIndex - 1; i <= m_nLoadedIndex + 1; i++)
        {
            // Indices outside 0..childCount-1 are skipped, so the window is clipped at the first
            // and last row.
            if (i < 0 || i >= m_kGrid.transform.childCount)
            {
                continue;
            }

            releasedIndexList.Add(i);
            Transform trans = m_kGrid.transform.FindChild("Item" + i);
            if (trans != null)
            {
                trans.gameObject.GetComponent<UIBrowseCardSeed>().Load();
            }
        }

        // 释放
        for (int i = m_nLastLoadedIndex - 1; i <= m_nLastLoadedIndex + 1; i++)
        {
            // Rows in both windows were just loaded, so they are kept rather than released.
            if (i < 0 || i >= m_kGrid.transform.childCount || releasedIndexList.Contains(i))
            {
                continue;
            }

            Transform trans = m_kGrid.transform.FindChild("Item" + i);

            if (trans != null)
            {
                trans.gameObject.GetComponent<UIBrowseCardSeed>().Release();
            }
        }
    }

    /// <summary>
    /// Exactly one of the two parent objects is active, matching the state.
    /// </summary>
    void setBrowseState(EBrowseState eBrowseState)
    {
        m_eBrowseState = eBrowseState;
        m_kDefaultObj.SetActive(m_eBrowseState == EBrowseState.BS_Default);
        m_kDecomposeObj.SetActive(m_eBrowseState == EBrowseState.BS_Decompose);
    }

    /// <summary>
    /// Rebuilds the grid from scratch with a new filter controller, sorter and generator each time.
    /// The browse state decides the extra filter and the sort order.
    /// </summary>
    void refBrowseUI()
    {
        CardFilterController filterController = new CardFilterController();
        filterController.AddQualityFilter(m_nQualityFilterList);
        filterController.AddMiliTypeFilter(m_nMilitypeFilterList);
        filterController.AddAdvFilter(m_nAdvancedFilterList);
        filterController.AddCommonFilter(m_nCommonFilterList);

        CardUsingFilter usingFilter;
        // In decompose mode only cards in the free using state are kept.
        if (m_eBrowseState == EBrowseState.BS_Decompose)
        {
            usingFilter = new CardUsingFilter(CardUsingFilter.USING_FILTER_TYPE.UFT_KEEP, false);
            usingFilter.AddUsingState(ECardUsingState.CUS_Free);
            filterController.AddFilter(usingFilter);
        }

        //排序
        CardSorter sorter = new CardSorter();
        // Default order adds these comparers in turn: using state ascending, quality descending,
        // Zhanli ability descending, id ascending.
        if (m_eBrowseState == EBrowseState.BS_Default)
        {
            CardUsingStateComparer usingComparer = new CardUsingStateComparer(CardUsingStateComparer.USING_SORT_TYPE.UST_SML_IN_FRONT);

            CardQualityComparer qualityComparer = new CardQualityComparer(CardQualityComparer.QUALITY_SORT_TYPE.QST_BIG_IN_FRONT);

            CardAbilityComparer abilityComparer = new CardAbilityComparer(ECardAbility.CA_Zhanli, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT);

            CardIdComparer idComparer = new CardIdComparer(CardIdComparer.ID_SORT_TYPE.IST_SML_IN_FRONT);

            sorter.AddComparer(usingComparer);
            sorter.AddComparer(qualityComparer);
            sorter.AddComparer(abilityComparer);
            sorter.AddComparer(idComparer);
        }
        else if (m_eBrowseState == EBrowseState.BS_Decompose)
        {
            sorter.AddDecomposeSorter();
        }

        //生成
        m_kCardListGenerator = new CardListGenerator();
        // The generator fills m_CurCardList with the filtered, sorted guids after the list is
        // emptied.
        m_kCardListGenerator.SetFitlerController(filterController);
        m_kCardListGenerator.SetSorter(sorter);
        m_CurCardList.Clear();
        m_kCardListGenerator.Gen(ref m_CurCardList);

        // Old rows must be gone before new ones named "Item0"..."ItemN" are added, so FindChild
        // and childCount see only the new rows.
        ClearItem();

        int nRow = 0;
        // Rounds the row count up: 8 cards gives 2 rows, 9 cards gives (9 - 1) / 4 + 1 = 3 rows,
        // and 0 cards gives 0 rows.
        if (m_CurCardList.Count % CARD_COUNT_PER_ROW == 0)
        {
            nRow = m_CurCardList.Count / CARD_COUNT_PER_ROW;
        }
        else
        {
            nRow = (m_CurCardList.Count - (m_CurCardList.Count % CARD_COUNT_PER_ROW)) / CARD_COUNT_PER_ROW + 1;
        }
        for (int i = 0; i < nRow; i++)
        {
            GameObject kItem = NGUITools.AddChild(m_kGrid.gameObject, m_kItemSeed);

            // 缓存节点的父节点
            kItem.GetComponent<UIBrowseCardSeed>().SetParent(this);

            kItem.name = "Item" + i;
            // Row i sits at y = -315 * i, matching the divisor used in ReCalcResouces.
            kItem.transform.localPosition = new Vector3(0, -CellHeight * i, kItem.transform.localPosition.z);

            // Fills up to four slots per row, slot index j - i * 4. The last row stops early at
            // the end of the list.
            for (int j = i * CARD_COUNT_PER_ROW; j < i * CARD_COUNT_PER_ROW + CARD_COUNT_PER_ROW && j < m_CurCardList.Count; j++)
            {
                kItem.GetComponent<UIBrowseCardSeed>().SetGuid(j - i * CARD_COUNT_PER_ROW, m_CurCardList[j]);
                kItem.GetComponent<UIBrowseCardSeed>().SetCheck(m_eBrowseState == EBrowseState.BS_Decompose);


            }
        }

        int nAllCardNum = m_CurCardList.Count;
        int nAllOwnerNum = Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count;

        // Shows the number of cards after filtering over the total owned, e.g. "12/40".
        m_kCorrect.text = nAllCardNum + "/" + nAllOwnerNum;
        RePositionToTop();

        // After the grid jumps back to the top, rows 0 and 1 are loaded. m_nLastLoadedIndex still
        // holds the old index, so the release loop uses the old window against the new rows.
        m_nLoadedIndex = 0;
        ReLoadCard();

        //分解按钮  小红点
        int nRichCount = Singleton<SYSCardSystem>.Instance().GetAllRichCardGuid().Count;
        // Same red-dot handling as in Awake, re-run so the prompt follows decompositions.
        if(Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            if(nRichCount >0)
            {
                UIPromptManager.BindPrompt(m_kDecomposeBtn, true);
                Transform trans = m_kDecomposeBtn.transform.GetChild(2);
                if(trans != null)
                    trans.gameObject.transform.localPosition = new Vector3(50f, trans.gameObject.transform.localPosition.y, trans.gameObject.transform.localPosition.z);
            }
            else
            {
                UIPromptManager.BindPrompt(m_kDecomposeBtn, false);
            }
        }
        else
        {
            UIPromptManager.BindPrompt(m_kDecomposeBtn, nRichCount > 0);
        }
    }

    void onCardSelectBtnClick(GameObject go)
    {

    }

    /// <summary>
    /// Springs the scroll back to a fixed top position. This y differs from the one set in Awake.
    /// </summary>
    void RePositionToTop()
    {
        m_kSpringPanel.target.y = -61.33459f;
        m_kSpringPanel.enabled = true;
    }

    void onClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseCardBrowseUI();
    }
    
    void onReturn(GameObject go)
    {
        Singleton<UIManager>.Instance().CloseCardBrowseUI();
    }

    /// <summary>
    /// Single-card decompose confirmation for the card remembered by onCardClick. It names the
    /// card's quality in the prompt.
    /// </summary>
    void onCardCompose(GameObject go)
    {
        Card selectedCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_curSelectCardGUID);
        // Quality values are 1-based, so quality 1 reads element 0 of the quality name array.
        GameObject confirmBox = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.DecompositionOfTheCardIs + UTF8String.ms_arrCardQuality[selectedCard.Quality() - 1] + ConstString.AskConfirm);
        confirmBox.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnMessageConfirm;
        confirmBox.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnMessageCancel;
    }

    void OnMessageConfirm()
    {
        // Sends a decompose request with a one-element guid list and rebuilds the grid right away
        // rather than waiting for the dirty flag.
        CSCardDecompose msg = new CSCardDecompose();
        msg.cardguid = new List<int>();
        msg.cardguid.Add(m_curSelectCardGUID);
        Game.Instance().GetNetMsgSender().Send(msg, ProtocolType.CS_CARD_DECOMPOSE);
        refBrowseUI();
    }
    void OnMessageCancel()
    {
    }

    /// <summary>
    /// Destroy is deferred until the end of the frame, so DetachChildren is what empties the grid
    /// immediately for the rebuild.
    /// </summary>
    void ClearItem()
    {
        for (int i = 0; i < m_kGrid.gameObject.transform.childCount; i++)
        {
            Transform trans = m_kGrid.gameObject.transform.GetChild(i);
            Destroy(trans.gameObject);
        }

        m_kGrid.gameObject.transform.DetachChildren();
    }

    //当点击时，打开操作面板UI
    public void onCardClick(int nGuid)
    {
        // Card clicks open the operation panel only in default mode. In decompose mode selection
        // is handled by the card items.
        if (m_eBrowseState == EBrowseState.BS_Decompose)
            return;

        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid);
        // Cards with a nonzero Common() value get no operation panel.
        if (card.Common() != 0)
        {
            // 公共卡牌不精细处理
            return;
        }

        GameObject opUI = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Card_Operation);
        if (opUI == null)
            return;

        UICardOperation op = opUI.GetComponent<UICardOperation>();
        if (op == null)
            return;

        //打开操作面板前先初始化一下数据
        List<int> list = new List<int>();
        list.Add(nGuid);
        op.SetData(list);

        // Stored only after the panel opened, so a failed ShowUI leaves the previous guid.
        m_curSelectCardGUID = nGuid;
    }

    /// <summary>
    /// Recomputes the decompose labels from the current selection. Soul and blood are summed per
    /// card, skipping guids the card system no longer finds.
    /// </summary>
    void OnSelectChange()
    {        
        m_kDecomposeDesc.text = UTF8String.GetDecomposeDesc(UISelectItemCard.GetSelectedList().Count);

        int nSoulSum = 0;
        int nBloodSum = 0;
        foreach (int guid in UISelectItemCard.GetSelectedList())
        {
            Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(guid);
            if (card != null)
            {
                nSoulSum += Singleton<SYSCardSystem>.Instance().DecomposeCardSoul(guid);
                nBloodSum += Singleton<SYSCardSystem>.Instance().DecomposeBlood(guid);
            }
        }

        int nIncrease = 0;
        SCGuildBaseInfo sGuildInfo = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
        // A guild id of 0 gives no bonus and clears the tech label.
        if (sGuildInfo.guild_info.id == 0)      // 没有入会，无法加成
        {
            nIncrease = 0;
            m_kLabTechDesc.text = string.Empty;
        }
        else
        {
            int techLevel = (int)sGuildInfo.guild_info.level;
            CSVGuildTech.Item kitem = CSVGuildTech.Instance().GetItem(techLevel);
            nIncrease = kitem.nCardDecPercentCount;
            m_kLabTechDesc.text = ConstString.UI_GuildTechName03 + " Lv " + techLevel + "( + " + nIncrease + "%)";

            // The guild tech bonus applies to soul only, with integer maths: 250 soul at 10% gives
            // 250 + 2500 / 100 = 275, and 15 soul at 10% gives 15 + 1 = 16. Blood is left
            // unchanged.
            nSoulSum = nSoulSum + nSoulSum * nIncrease / 100;   // 魂玉公会科技加乘算

        }

        m_kGetSoul.text = nSoulSum.ToString();
        m_kGetBlood.text = nBloodSum.ToString();
        
    }

    //分解界面多选稀有卡牌计数
    public void AddSelectedGoldCardNum()
    {
        // The card items call these to count rare gold and diamond picks for the confirmation
        // text. Counts are reset on send and on cancel.
        mGoldNum++;
    }
    public void RemoveSelectedGoldCardNum()
    {
        mGoldNum--;
    }
    public void AddSelectedDiamondCardNum()
    {
        mDiamondNum++;
    }
    public void RemoveSelectedDiamondCardNum()
    {
        mDiamondNum--;
    }
}
