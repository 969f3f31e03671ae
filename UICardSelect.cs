/*
 * Presents a pick list of cards for selection and reports the chosen guids back to the caller
 * through two events. A caller calls one of the SetParams overloads, which stores the card
 * generator, selection mode and sort type, marks the list dirty and runs UpdateUI. UpdateUI
 * rebuilds the panel data (filter, sort, optional empty entry), refreshes the sort and prompt
 * labels, then applies the caller's preselection once. While the panel is open, OnDragItemSelect
 * tracks selections and the large preview card. OK and Cancel gather the selected guids, raise the
 * matching event and close the panel with a reversed animation and a delayed destroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 用于到gameobject上的事件的回调委托
/// </summary>
public delegate void OnListItemSelect(List<int> list);
public delegate void OnListItemSelectCancel(List<int> list);
/// <summary>
/// 武将选择界面
/// </summary>
public class UICardSelect : MonoBehaviour
{
    /// <summary>
    /// Carries a commander id and ability type alongside each card guid, so rows can show a
    /// commander-specific bonus. OnDragItemSelect also reuses guid to carry a select action code.
    /// </summary>
    public class UICardData
    {
        public int commonderid;
        public int guid;
        public ECardAbility eType;
    }

    private const int LOAD_RANGE = 8;//当取消掉用不到的卡片节点时,界面外的前后节点

    public UT_UIDragPanel m_kUIDragPanel;           /// <summary>拖动列表</summary>
    private bool m_bDirty = false;                  /// <summary>脏标记</summary>
    private CardListGenerator m_kGenerator;         /// <summary>卡片生成器</summary>
    private ESelectMode m_eSelectMode;              /// <summary>选择模式</summary>

    #region 排序变量
    private ESelectSortType m_eSortType = ESelectSortType.SST_None;     /// <summary>排序方式</summary>
    private List<int> m_kSelectedList=new List<int>();                /// <summary>默认选择列表</summary>
    private ICardComparer[] m_kComparerList = new ICardComparer[3];     /// <summary>排序器列表</summary>
    private bool m_bContainEmpty = false;                               /// <summary>列表中是否需要包含空武将</summary>

    #endregion

    public GameObject m_kBigCardPanel;              /// <summary>工作区</summary>
    private UIPlayerCard m_kUIPlayerCard;           /// <summary>玩家卡片</summary>
    public GameObject m_kSelectSortType;            /// <summary>选择排序类型按钮</summary>
    public UILabel m_kSelectSortTypeLbl;            /// <summary>选择排序类型按钮Label</summary>
    public GameObject m_kSelectSortGroup;           /// <summary>选择类型组</summary>
    public GameObject[] m_kSortType = new GameObject[3];    /// <summary>排序类型按钮,三个一定要按顺序</summary>
    public UILabel[] m_kSortLabel = new UILabel[3];         /// <summary>排序类型文字按钮,三个一定要按顺序</summary>
    public GameObject m_kBtnOk;                     /// <summary>确认按钮</summary>
    public GameObject m_kBtnCancel;                 /// <summary>撤销按钮</summary>
    public GameObject m_kObjAnimation;              /// <summary>动画对象</summary>

    private string m_strFullMsg = string.Empty;                            /// <summary>达到上限时提示信息</summary>
	
	private string m_defaultPrompt;					/// <summary>默认提示条显示的文字</summary>
	public UILabel m_kSelectPrompt;                  /// <summary>选择提示标签</summary>
    private UICardData m_kData = new UICardData();
    private int m_nMaxCount;                        /// <summary>可选取上限</summary>

    public event OnListItemSelect m_eventOnCardSelect;        /// <summary>对外接口，选择之后的回调</summary>
    public event OnListItemSelectCancel m_eventOnCardSelectCancel;        /// <summary>对外接口，取消选择之后的回调</summary>

    /// <summary>
    /// The comparers and the preview card must exist before a caller can call SetParams, so both
    /// are built here rather than in Start.
    /// </summary>
    void Awake()
    {
        InitComparer();
        InitBigCard();
    }

    public int GetMaxCount()
    {
        return m_nMaxCount;
    }

    public string GetFullMsg()
    {
        return m_strFullMsg;
    }

    /// <summary>
    /// Slot order matters: RefreshData picks a comparer by (int)m_eSortType - 1, so quality,
    /// country and militype must sit at 0, 1 and 2 to match the three sort buttons.
    /// </summary>
    private void InitComparer()
    {
        CardQualityComparer kCompareQuality = new CardQualityComparer(CardQualityComparer.QUALITY_SORT_TYPE.QST_BIG_IN_FRONT);
        CardCountryComparer kCompareCountry = new CardCountryComparer(CardCountryComparer.COUNTRY_SORT_TYPE.CST_SML_IN_FRONT);
        CardMilitypeComparer kCompareMilitype = new CardMilitypeComparer(CardMilitypeComparer.MILITYPE_SORT_TYPE.MST_SML_IN_FRONT);

        m_kComparerList[0] = kCompareQuality;
        m_kComparerList[1] = kCompareCountry;
        m_kComparerList[2] = kCompareMilitype;
    }

    /// <summary>
    /// One preview card is created per panel, parented to m_kBigCardPanel at a fixed offset.
    /// OnCardChange only shows it, hides it or changes its guid.
    /// </summary>
    private void InitBigCard()
    {
        m_kUIPlayerCard = UICardFactory.GetUIPlayerCard();
        UIManager.AddChild(m_kBigCardPanel, m_kUIPlayerCard.gameObject);
        m_kUIPlayerCard.gameObject.transform.localPosition = new Vector3(-235f, 0f, -100f);
        m_kUIPlayerCard.gameObject.transform.localScale = new Vector3(1f,1f,1f);
    }

    void Start()
    {
        UIListen();
    }

    /// <summary>
    /// The loop assumes m_kSortType holds exactly three buttons, in the order quality, country,
    /// militype.
    /// </summary>
    private void UIListen()
    {
        UIEventListener.Get(m_kSelectSortType).onClick += OnSelectSortType;
        for (int i = 0; i < 3; i++)
        {
            UIEventListener.Get(m_kSortType[i]).onClick += OnComparerTypeChange;
        }
        UIEventListener.Get(m_kBtnOk).onClick += OnBtnOK;
        UIEventListener.Get(m_kBtnCancel).onClick += OnBtnCancel;
    }

    /// <summary>
    /// Toggles the sort type drop-down.
    /// </summary>
    private void OnSelectSortType(GameObject kGo)
    {
        bool bActive = m_kSelectSortGroup.activeSelf;
        m_kSelectSortGroup.SetActive(!bActive);
    }

    /// <summary>
    /// Finds which of the three sort buttons was clicked and maps it to a sort type. For example,
    /// the second button gives SST_Country. A click from an unknown object is ignored, and choosing
    /// the current type only closes the drop-down without rebuilding.
    /// </summary>
    private void OnComparerTypeChange(GameObject kGo)
    {
        int nIdx = -1;
        for (int i = 0; i < 3; i++)
        {
            if (m_kSortType[i] == kGo)
            {
                nIdx = i;
            }
        }

        if (nIdx == -1)
            return;

        ESelectSortType eSortType = ESelectSortType.SST_None;
        if (nIdx == 0)
            eSortType = ESelectSortType.SST_Quality;
        else if (nIdx == 1)
            eSortType = ESelectSortType.SST_Country;
        else if (nIdx == 2)
            eSortType = ESelectSortType.SST_Militype;

        m_kSelectSortGroup.SetActive(false);

        if (m_eSortType == eSortType)
        {
            return;
        }

        m_eSortType = eSortType;
        m_bDirty = true;

        UpdateUI();
    }

    /// <summary>
    /// 返回按钮回调
    /// </summary>
    void OnReturn()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Selected items are UICardData in commander mode and bare ints otherwise, so both forms are
    /// turned into guids. An empty selection shows a notice, but the event is still raised with the
    /// empty list and the panel still closes.
    /// </summary>
    private void OnBtnOK(GameObject kGO)
    {
        List<int> lstGuid = new List<int>();
        foreach (object o in m_kUIDragPanel.GetSelected())
        {
            UICardData kData = o as UICardData;
            if (kData != null)
            {
                lstGuid.Add(kData.guid);
            }
            else
            {
                lstGuid.Add((int)o);
            }
        }
        if (lstGuid.Count <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PleaseSelectCardFirst);
        }
        if (m_eventOnCardSelect != null)
            m_eventOnCardSelect(lstGuid);
        CloseUI();
    }

    /// <summary>
    /// Cancel still reports the current selection, so the listener can see what was picked before
    /// backing out.
    /// </summary>
    private void OnBtnCancel(GameObject kGO)
    {
        List<int> lstGuid = new List<int>();
        foreach (object o in m_kUIDragPanel.GetSelected())
        {
            UICardData kData = o as UICardData;
            if (kData != null)
            {
                lstGuid.Add(kData.guid);
            }
            else
            {
                lstGuid.Add((int)o);
            }
        }
        if (m_eventOnCardSelectCancel != null)
            m_eventOnCardSelectCancel(lstGuid);
        CloseUI();
    }

    /// <summary>
    /// OnClose is invoked by name after 0.4 s, which gives the reversed animation time to play.
    /// Renaming OnClose would silently stop the destroy.
    /// </summary>
    private void CloseUI()
    {
        Invoke("OnClose", 0.4f);
        m_kUIPlayerCard.gameObject.SetActive(false);
        ResourceMgr.ReplayAnimatioinBackwards(m_kObjAnimation, 1f);
    }

    private void OnClose()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Order matters: the list must be rebuilt before labels show counts and before preselection
    /// looks up indices in the new data.
    /// </summary>
    private void UpdateUI()
    {
        RefreshData();
        UpdateInfo();
        UpdateSelectedCard();
    }

    /// <summary>
    /// 刷新列表数据
    /// </summary>
    private void RefreshData()
    {
        // SetParams and a sort change set the dirty flag.
        if (m_bDirty == false)
            return;
        // A filter that keeps common 0 is applied on every rebuild. When the generator already has
        // a controller, each rebuild adds one more such filter to it.
        m_bDirty = false;
        CardCommonFilter kCFNormalHero = new CardCommonFilter(CardCommonFilter.COMMON_FILTER_TYPE.CFT_KEEP);//过滤普通武将
        kCFNormalHero.AddCommon(0);

        if (m_kGenerator.GetFitlerController() == null)
        {
            CardFilterController kControll = new CardFilterController();
            kControll.AddFilter(kCFNormalHero);
            m_kGenerator.SetFitlerController(kControll);
        }
        else
        {
            m_kGenerator.AddFilterToController(kCFNormalHero);
        }

        List<int> kList = new List<int>();
        // The chosen sort type orders the list ahead of the caller's comparers, for this build only.
        if (m_eSortType != ESelectSortType.SST_None)
            m_kGenerator.GetSorter().AddComparerFront(m_kComparerList[(int)m_eSortType - 1]);
        // The front comparer is pushed only around Gen and popped right after, so the generator's
        // own sorter is unchanged once the list is built.
        m_kGenerator.Gen(ref kList);
        if (m_eSortType != ESelectSortType.SST_None)
            m_kGenerator.GetSorter().RemoveFrontComparer();

        // 额外增加一个空武将
        if (m_bContainEmpty)
        {
            // The empty entry goes first, so row 0 becomes the empty card when bContainEmpty is
            // set.
            kList.Insert(0, SanguoDef.INVALID_CARD_GUID);
        }

        List<object> objList = new List<object>();
        // In commander mode, each guid is wrapped with the commander id and ability type from
        // m_kData. Otherwise the panel holds plain ints, which UICardSelectItem and
        // UpdateSelectedCard also accept.
        foreach (int nGuid in kList)
        {
            if (m_kData.commonderid != SYSCardSystem.INVALID_GUID)
            {
                UICardData kData = new UICardData();
                kData.commonderid = m_kData.commonderid;
                kData.guid = nGuid;
                kData.eType = (m_kData.eType);
                objList.Add(kData);
            }
            else
            {
                objList.Add(nGuid);
            }
        }        

        m_kUIDragPanel.SetData(objList);
    }

    /// <summary>
    /// 刷新各UI信息
    /// </summary>
    private void UpdateInfo()
    {
        // Shows the chosen sort button's own text, or the default "choose sort" text when no sort
        // is set.
        if (m_eSortType == ESelectSortType.SST_Quality)
        {
            m_kSelectSortTypeLbl.text = m_kSortLabel[0].text;
        }
        else if (m_eSortType == ESelectSortType.SST_Country)
        {
            m_kSelectSortTypeLbl.text = m_kSortLabel[1].text;
        }
        else if (m_eSortType == ESelectSortType.SST_Militype)
        {
            m_kSelectSortTypeLbl.text = m_kSortLabel[2].text;
        }
        else if (m_eSortType == ESelectSortType.SST_None)
        {
            m_kSelectSortTypeLbl.text = ConstString.SelectSortMethod;
        }

		// Without a fixed prompt, the label shows the selected count against m_nMaxCount, for
		// example 2 of 5.
		if (m_defaultPrompt == null)
        {
			m_kSelectPrompt.text = string.Format(ConstString.FilterDescFormat2, m_kUIDragPanel.GetSelected().Count, m_nMaxCount);
		} else {
			m_kSelectPrompt.text = m_defaultPrompt;
		}
    }

    /// <summary>
    /// 设置参数
    /// </summary>
	public void SetParams(CardListGenerator kCardListGenerator, ESelectMode eSelectMode, ESelectSortType eDefSortType, bool bContainEmpty, string defaultPrompt = null)
    {
        m_kGenerator = kCardListGenerator;
        m_eSelectMode = eSelectMode;
        m_eSortType = eDefSortType;
        m_bContainEmpty = bContainEmpty;
		m_defaultPrompt = defaultPrompt;

        m_bDirty = true;
        if( eSelectMode == ESelectMode.SM_Multi )
        {
            m_kUIDragPanel.selectType = UT_UIDragPanel.SelectType.Multi;
        }
        else if( eSelectMode == ESelectMode.SM_Single )
        {
            m_kUIDragPanel.selectType = UT_UIDragPanel.SelectType.Single;
        }

		m_kSelectPrompt.gameObject.SetActive (defaultPrompt != null);

        UpdateUI();
    }

    /// <summary>
    /// 穿客参数，用于选择部队时
    /// </summary>
    /// <param name="kCardListGenerator"></param>
    /// <param name="eSelectMode"></param>
    /// <param name="eDefSortType"></param>
    /// <param name="nMaxCount"></param>
    /// <param name="strFullMsg"></param>
    public void SetParams(CardListGenerator kCardListGenerator, ESelectMode eSelectMode, ESelectSortType eDefSortType, int nMaxCount, string strFullMsg, List<int> kOriList, bool bContainEmpty)
    {
        m_kGenerator = kCardListGenerator;
        m_eSelectMode = eSelectMode;
        m_eSortType = eDefSortType;
        m_nMaxCount = nMaxCount;
        m_bContainEmpty = bContainEmpty;
        m_strFullMsg = strFullMsg;
        m_kSelectedList = kOriList;

        m_bDirty = true;
        m_kUIDragPanel.maxSelect = nMaxCount;
        if (eSelectMode == ESelectMode.SM_Multi)
        {
            m_kUIDragPanel.selectType = UT_UIDragPanel.SelectType.Multi;
        }
        else if (eSelectMode == ESelectMode.SM_Single)
        {
            m_kUIDragPanel.selectType = UT_UIDragPanel.SelectType.Single;
        }

        m_kSelectPrompt.gameObject.SetActive(true);

        UpdateUI();
    }

    /// <summary>
    /// 查找已选择的卡片
    /// </summary>
    private void UpdateSelectedCard()
    {
        if (m_kSelectedList.Count == 0)
            return;
        for (int i = 0; i < m_kSelectedList.Count; i++)
        {
            int nIdx = 0;
            foreach (int o in m_kUIDragPanel.GetData())
            {
                if (o == m_kSelectedList[i])
                {
                    m_kUIDragPanel.SetSelected(nIdx,true);
                }
                nIdx++;
            }
        }

        m_kSelectedList.Clear();
    }

    /// <summary>
    /// Lets UIManager know the selection panel is gone, whichever path destroyed it.
    /// </summary>
    void OnDestroy()
    {
        UIManager.Instance().OnCloseSelectCardUI();
    }

    /// <summary>
    /// The invalid guid, used for the empty entry, hides the preview instead of loading a card.
    /// </summary>
    public void OnCardChange(int nGuid)
    {
		if (nGuid == SYSCardSystem.INVALID_GUID) {
			m_kUIPlayerCard.gameObject.SetActive (false);
		} else {
            m_kUIPlayerCard.SetCardGuid(nGuid, false);
            m_kUIPlayerCard.gameObject.SetActive(true);
		}
    }

    /// <summary>
    /// Receives the row's data in paramList[0] and the action in paramList[1]. In commander mode
    /// both are UICardData and the action is read from the second one's guid; otherwise both are
    /// ints. With m_nMaxCount 5 and five rows already selected, a Select only shows m_strFullMsg. A
    /// limit of 0 disables this check.
    /// </summary>
    void OnDragItemSelect(object o)
    {
        object[] paramList = o as object[];
        if (paramList == null || paramList.Length < 2)
            return;
        int nGuid = 0;
        SelectAction eAction = SelectAction.None;
        UICardData kData0 = paramList[0] as UICardData;
        if (kData0 != null)
        {
            nGuid = kData0.guid;
            UICardData kData1 = paramList[1] as UICardData;
            if (kData1 != null)
            {
                eAction = (SelectAction)kData1.guid;
            }
        }
        else
        {
            nGuid = (int)paramList[0];
            eAction = (SelectAction)((int)paramList[1]);
        }
        int nSelectedNum = m_kUIDragPanel.GetSelected().Count;
        if( eAction == SelectAction.Select && m_nMaxCount > 0 && nSelectedNum == m_nMaxCount)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(m_strFullMsg);
        }
		else if (eAction == SelectAction.Select)
        {
            OnCardChange(nGuid);
        }

		if (m_defaultPrompt == null) {
        m_kSelectPrompt.text = string.Format(ConstString.FilterDescFormat2, nSelectedNum, m_nMaxCount);
    }
    }


	/// <summary>
	/// Drives the tutorial: step 2 selects row 1 (the second row, which follows the empty entry
	/// when one is included), and step 3 confirms as if OK were pressed. Other steps do nothing.
	/// </summary>
	public void GuideBuduiSelect(int step) {

		int opera = step;
		switch (opera) {
		case 2:
			m_kUIDragPanel.SetSelected(1, true);
			break;

		case 3:
			OnBtnOK(null);
			break;
		}
	}

    /// <summary>
    /// Must be called before SetParams, because RefreshData reads m_kData when deciding whether to
    /// wrap guids as UICardData.
    /// </summary>
    public void SetCommonderId(UICardData data)
    {
        m_kData = data;
    }
}
