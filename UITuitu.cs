/*
 * Drives a paged level map. Each page, or chapter, shows up to 12 level nodes placed on a 3×7 grid
 * of preset positions, along with a star progress bar whose reward boxes come from CSVTuituReward.
 * Start works out the newest opened chapter and calls SetType, which clones the item slots and
 * builds the page; the page buttons repeat the same build steps, and in them ClearProgressBar must
 * come before InitProgressBar. Update polls dirty flags from PlayerData and SYSLevelSystem to
 * refresh box states, play the claim effect and show repeat battle results. Level picks arrive
 * from UITuituItem as MN_UITuituItemSelected, and the selected and task levels go back out as
 * MN_SetSelectedLevelItem.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITuitu : MonoBehaviour
{
    /// <summary>
    /// Levels on a page are consecutive, so a page index times 12 gives the offset of the page's
    /// first level within a type.
    /// </summary>
    private const int ms_nLevelsPerPage = 12;
    /// <summary>
    /// Star total that fills the progress bar; InitProgressBar stops at any reward threshold above
    /// it.
    /// </summary>
    private const int ms_nTotalChapterStar = 60;
    /// <summary>
    /// Added per type to level IDs, so type 0 uses IDs from 0 and type 1 uses IDs from 1000.
    /// </summary>
    private const int ms_nTaskTypeIDInterval = 1000;
    /// <summary>
    /// Shifts each reward box 3 units left of its computed threshold position.
    /// </summary>
    private const float IconCenterOffset = 3f;

    /// <summary>
    /// Zero-based page shown; the page buttons keep it between 0 and m_nMaxOpenedChapters.
    /// </summary>
    private int m_nCurChapter;
    public GameObject m_kItemLevel;
    public GameObject m_kItemProgressBox;
    public GameObject m_kItemReward;
    public GameObject m_kRootPanel;
    public GameObject m_btnPrePage;
    public GameObject m_btnNextPage;
    public GameObject m_kBtnOK;
    public GameObject m_kProgressBar;
    public GameObject m_kBackGroundBar;
    public GameObject m_kLabelPrompt;
    public GameObject m_kLabelNeedStarNum;
    public UILabel m_kChapterID;
    public UILabel m_kChapterName;
    public UISprite m_kSprLabBG;
    public GameObject m_kFlower;
    public UITuituRepeatBattle m_kPlaneRepeatBattle;
    public UITuituRepeatBattleResult m_kPlaneRepeatBattleResult;
    /// <summary>
    /// Expected to be 0 or 1; caculateCurrentFlag and InitProgressBar log an error for any other
    /// value.
    /// </summary>
    private int m_nType;
    /// <summary>
    /// Highest opened level index within the current type, without the 1000-per-type offset.
    /// </summary>
    private int m_nMaxIndex;
    private int m_nCurTotalStars;
    private int m_nMaxOpenedChapters;
    /// <summary>
    /// Inclusive reward ID range of the current page; InitProgressBar leaves it null when the page
    /// has no reward map.
    /// </summary>
    private mapRange curMapRange;
    private int m_bRepeatBattleDirtyFlag;
    public UITexture m_kCRHuaWen;
    /// <summary>
    /// Fixed pool of 12 item slots reused for every page; cloneItems fills it.
    /// </summary>
    private UITuituItem[] m_kLevelItems = new UITuituItem[ms_nLevelsPerPage];
    /// <summary>
    /// Reward box objects keyed by position 0, 1, 2... along the bar, using the same keys as
    /// m_kDictItemContent.
    /// </summary>
    private Dictionary<int, GameObject> m_kDictProgressBtn = new Dictionary<int, GameObject>();
    private Dictionary<int, CSVTuituReward.Item> m_kDictItemContent = new Dictionary<int, CSVTuituReward.Item>();
    /// <summary>
    /// Level ID, including the type offset, that onLevelSelected acts on; -1 until a flag or click
    /// sets it.
    /// </summary>
    private int m_nCurSelectedLevel = -1;
    private int m_nCurTaskLevel = -1;
    /// <summary>
    /// Last seen DTI_TuituReward flag; -1 asks the next Update to refresh the progress bar.
    /// </summary>
    private int m_bDirtyFlag = -1;
    /// <summary>
    /// Grid positions 0..20 that each CSVLevel row picks through nIconDummyIndex; initDummyPos
    /// fills them.
    /// </summary>
    private Vector3[] m_kDummies = new Vector3[21];
    /// <summary>
    /// Maps a reward map ID to its run of reward IDs; initCSVMap rebuilds it for each page.
    /// </summary>
    private Dictionary<int, mapRange> m_kDictRewardMap = new Dictionary<int, mapRange>();
    /// <summary>
    /// OnReturn sets this false to keep the next OnTitleReturn from closing the UI; OnTitleReturn
    /// sets it back to true.
    /// </summary>
    private bool m_bClose = true;

    private void Awake()
    {
        // With the Japanese region language, the m_kCRHuaWen texture is drawn at low alpha.
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kCRHuaWen.alpha = 0.196f;
        }
    }

    private void Start()
    {
        UIEventListener.Get(m_btnPrePage).onClick += OnBtnPrePage;
        UIEventListener.Get(m_btnNextPage).onClick += OnBtnNextPage;
        UIEventListener.Get(m_kBtnOK).onClick += onLevelSelected;
        m_kPlaneRepeatBattle.gameObject.SetActive(false);
        m_kPlaneRepeatBattleResult.gameObject.SetActive(false);
        MessageHelper.AddListener<int>(MessageName.MN_UITuituItemSelected, OnMSGLevelItemSelected);
        m_nCurTotalStars = 0;
        m_nMaxIndex = PlayerData.Instance().GetMaxOpenedIndex(m_nType);
        // m_nMaxIndex has to be read before SetType, because caculateCurrentFlag and the opened
        // check use it. With m_nMaxIndex 27, floor(27 / 12) = 2, so the map opens on the third
        // page.
        m_nMaxOpenedChapters = Mathf.FloorToInt(m_nMaxIndex / (float)ms_nLevelsPerPage);
        m_nCurChapter = m_nMaxOpenedChapters;
        // The grid positions must exist before SetType places the items on them.
        initDummyPos();
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kRootPanel, 0, false);
        SetType(m_nType);
        // Stored here so that only result flags changing after opening show the result panel.
        m_bRepeatBattleDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_BattleResultAsset);
    }

    private void Update()
    {
        // The progress bar is rebuilt only when reward data changes; SetType and paging reset
        // m_bDirtyFlag so that a new page is refreshed too.
        if (m_bDirtyFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_TuituReward))
        {
            UpdateProgressBar();
            m_bDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_TuituReward);
        }
        // Takes the latest status change of one reward ID; ChangedStatusUpdate reacts only when
        // that status is 3.
        if (Singleton<SYSLevelSystem>.Instance().GetDirtyFlag())
        {
            int nChangedID = Singleton<SYSLevelSystem>.Instance().GetLatestChangedID();
            int nChangedStatus = Singleton<SYSLevelSystem>.Instance().GetLatestChangedStatus();
            ChangedStatusUpdate(nChangedID, nChangedStatus);
            Singleton<SYSLevelSystem>.Instance().ResetDirtyFlag();
        }
        if (m_kPlaneRepeatBattle.gameObject.activeSelf || m_kPlaneRepeatBattleResult.gameObject.activeSelf)
        {
            m_kBtnOK.SetActive(false);
        }
        else
        {
            m_kBtnOK.SetActive(false);
        }
        // A change in the battle result asset flag opens the repeat battle result panel.
        if (m_bRepeatBattleDirtyFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_BattleResultAsset))
        {
            UpdateRepeatBattleResult();
            m_bRepeatBattleDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_BattleResultAsset);
        }
    }

    private void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.MN_UITuituItemSelected, OnMSGLevelItemSelected);
    }

    private void initDummyPos()
    {
        // Fills 3 rows of 7 at index row * 7 + col. Index 9 is row 1, column 2, at (-355.69 + 216,
        // 173.35 - 108, -5) = (-139.69, 65.35, -5).
        Vector2 kOrigin = new Vector2(-355.69f, 173.35f);
        Vector2 kSpacing = new Vector2(108f, 108f);
        for (int nRow = 0; nRow < 3; nRow++)
        {
            for (int nCol = 0; nCol < 7; nCol++)
            {
                m_kDummies[nRow * 7 + nCol] = new Vector3(kOrigin.x + nCol * kSpacing.x, kOrigin.y - nRow * kSpacing.y, -5f);
            }
        }
    }

    private void OnTitleReturn()
    {
        Debug.Log("close");
        // Skips closing once when OnReturn has cleared m_bClose, then sets it back to true.
        if (m_bClose)
        {
            Singleton<UIManager>.Instance().CloseTuituUI();
        }
        m_bClose = true;
    }

    private void OnReturn()
    {
        // Backs out one layer. With the result panel shown, the UI stays open; with the repeat
        // battle panel shown, that panel is hidden; the UI closes only when neither is shown.
        if (m_kPlaneRepeatBattleResult.gameObject.activeSelf)
        {
            m_bClose = false;
            return;
        }
        if (m_kPlaneRepeatBattle.gameObject.activeSelf)
        {
            m_kPlaneRepeatBattle.gameObject.SetActive(false);
            m_bClose = false;
            return;
        }
        Singleton<UIManager>.Instance().CloseTuituUI();
    }

    public void SetType(int nType)
    {
        m_nType = nType;
        // The order matters. setSelectedLevelIcon comes after SetChapterLevelsFromCSV so that the
        // broadcast reaches items already given their new IDs. ClearProgressBar comes before
        // InitProgressBar so that initCSVMap adds into empty maps.
        cloneItems();
        caculateCurrentFlag();
        SetLevelTypePressent();
        SetChapterLevelsFromCSV();
        setSelectedLevelIcon();
        ClearProgressBar();
        InitProgressBar();
        // With -1 stored, the next Update compares unequal (unless the data flag itself is -1) and
        // refreshes the bar for this page.
        m_bDirtyFlag = -1;
    }

    private void cloneItems()
    {
        for (int i = 0; i < ms_nLevelsPerPage; i++)
        {
            // Filled slots are kept, so a repeated call adds no clones; clones become siblings of
            // the template, which is destroyed after copying.
            if (m_kLevelItems[i] != null)
            {
                continue;
            }
            GameObject kItem = NGUITools.AddChild(m_kItemLevel.transform.parent.gameObject, m_kItemLevel);
            m_kLevelItems[i] = kItem.GetComponent<UITuituItem>();
        }
        Destroy(m_kItemLevel);
    }

    private void caculateCurrentFlag()
    {
        // Type 0 follows the current story task. When the task's next NPC has iType 2, its
        // nNextValue becomes both the task level and the selection; a missing story row or another
        // NPC type leaves both values unchanged.
        if (m_nType == 0)
        {
            int nTaskIndex = Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex();
            CSVStory.Item kStory = CSVStory.Instance().GetItem(nTaskIndex);
            if (kStory == null)
            {
                return;
            }
            CSVNPC.Item kNpc = CSVNPC.Instance().GetItem(kStory.nNextNPCID);
            if (kNpc != null && kNpc.iType == 2)
            {
                m_nCurTaskLevel = kStory.nNextValue;
                m_nCurSelectedLevel = m_nCurTaskLevel;
            }
        }
        else if (m_nType == 1)
        {
            // Type 1 selects the newest opened level. With m_nMaxIndex 27 that is 1027, while the
            // task level is the plain 27.
            m_nCurSelectedLevel = m_nMaxIndex + m_nType * ms_nTaskTypeIDInterval;
            m_nCurTaskLevel = m_nMaxIndex;
        }
        else
        {
            Debug.LogError("Illege EGuanQiaType type: m_nType= " + m_nType + " .");
        }
    }

    private void SetLevelTypePressent()
    {
        UISlicedSprite kOKSprite = m_kBtnOK.GetComponentInChildren<UISlicedSprite>();
        if (kOKSprite == null)
        {
            return;
        }
        UISlicedSprite kPreSprite = m_btnPrePage.GetComponentInChildren<UISlicedSprite>();
        if (kPreSprite == null)
        {
            return;
        }
        UISlicedSprite kNextSprite = m_btnNextPage.GetComponentInChildren<UISlicedSprite>();
        if (kNextSprite == null)
        {
            return;
        }
    }

    private void SetChapterLevelsFromCSV()
    {
        // Type 0, chapter 2 starts at ID 24; type 1, chapter 2 starts at ID 1024.
        int nFirstLevelID = m_nCurChapter * ms_nLevelsPerPage + m_nType * ms_nTaskTypeIDInterval;
        bool bShow = true;
        m_nCurTotalStars = 0;
        for (int i = 0; i < ms_nLevelsPerPage; i++)
        {
            int nLevelID = i + nFirstLevelID;
            CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(nLevelID);
            // Slots whose level ID has no CSVLevel row are hidden, so a short page shows fewer
            // nodes.
            if (kLevel == null || !bShow)
            {
                m_kLevelItems[i].gameObject.SetActive(false);
            }
            else
            {
                m_kLevelItems[i].gameObject.SetActive(true);
                bool bOpened = false;
                // Compared without the type offset, because m_nMaxIndex has none. With m_nMaxIndex
                // 27, slots 0..3 of chapter 2 (indexes 24..27) are opened.
                if (i + m_nCurChapter * ms_nLevelsPerPage <= m_nMaxIndex)
                {
                    bOpened = true;
                }
                m_kLevelItems[i].gameObject.transform.localPosition = m_kDummies[kLevel.nIconDummyIndex];
                int nStars = PlayerData.Instance().GetLevelStar(kLevel.nSectionID, m_nType);
                // The SDK event is sent only while isFirstTrack reports it for level 11 with at
                // least one star, and SetValuesAfterTrack is called right after sending.
                if (kLevel.id == 11 && nStars > 0 && Singleton<ConfigSystem>.Instance().isFirstTrack(SdkExtensionMethod.TrackUserClearFirstChapter))
                {
                    Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.TrackUserClearFirstChapter, new object[0]);
                    Singleton<ConfigSystem>.Instance().SetValuesAfterTrack(SdkExtensionMethod.TrackUserClearFirstChapter);
                }
                m_kLevelItems[i].SetData(nLevelID, bOpened, kLevel.isCity == 1, kLevel.nLinkType, nStars, kLevel.strSectionName, m_nType);
                // Stars of every level that has a CSV row count toward the page total, including
                // levels that SetData hides as unopened.
                m_nCurTotalStars += nStars;
            }
        }
        setChapterInfo();
    }

    private void setChapterInfo()
    {
        // The chapter labels come from the page's first level row, found with the same ID formula
        // that SetChapterLevelsFromCSV uses.
        int nFirstLevelID = m_nCurChapter * ms_nLevelsPerPage + m_nType * ms_nTaskTypeIDInterval;
        CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(nFirstLevelID);
        m_kChapterID.text = kLevel.strChapterID;
        m_kChapterName.text = kLevel.strChaperName;
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_kChapterName.lineWidth = 80;
            // When relativeSize.y times the scale equals the scale, the name is centered;
            // otherwise it is left-pivoted and moved to a fixed spot.
            if (m_kChapterName.relativeSize.y * m_kChapterName.transform.localScale.y == m_kChapterName.transform.localScale.y)
            {
                m_kChapterName.pivot = UIWidget.Pivot.Center;
            }
            else
            {
                m_kChapterName.pivot = UIWidget.Pivot.Left;
                m_kChapterName.transform.localPosition = new Vector3(270f, 185.3102f, -1f);
            }
        }
    }

    private void ClearProgressBar()
    {
        foreach (KeyValuePair<int, GameObject> kPair in m_kDictProgressBtn)
        {
            Destroy(kPair.Value);
        }
        // All three maps are emptied because initCSVMap and InitProgressBar fill them with
        // Dictionary.Add, which throws on a key left over from the previous page.
        m_kDictRewardMap.Clear();
        m_kDictProgressBtn.Clear();
        m_kDictItemContent.Clear();
    }

    private void InitProgressBar()
    {
        initCSVMap();
        // The templates are enabled while cloning so that the clones start active, then disabled
        // again at the end.
        m_kItemProgressBox.SetActive(true);
        m_kItemReward.SetActive(true);
        // Reward map IDs start at 1 for type 0 and at 150 for type 1, plus the page number; for
        // example, type 1, chapter 2 reads map 152.
        int nMapBase = -1;
        if (m_nType == 0)
        {
            nMapBase = 1;
        }
        else if (m_nType == 1)
        {
            nMapBase = 150;
        }
        else
        {
            Debug.LogError("Error type: " + m_nType);
        }
        // A page with no rewards hides both templates and leaves curMapRange null, which
        // UpdateProgressBar checks for.
        if (!m_kDictRewardMap.TryGetValue(nMapBase + m_nCurChapter, out curMapRange))
        {
            m_kItemProgressBox.SetActive(false);
            m_kItemReward.SetActive(false);
            return;
        }
        UISlider kSlider = m_kProgressBar.GetComponent<UISlider>();
        int nIndex = 0;
        // Walks the inclusive ID range. A missing row or a threshold above 60 ends the walk,
        // leaving only the boxes made before it.
        for (int nRewardID = curMapRange.start; nRewardID <= curMapRange.end; nRewardID++)
        {
            CSVTuituReward.Item kReward = CSVTuituReward.Instance().GetItem(nRewardID);
            if (kReward == null)
            {
                break;
            }
            if (kReward.nLimit > ms_nTotalChapterStar)
            {
                Debug.LogError("CSVTuituReward nLimit error, id =" + kReward.id);
                break;
            }
            // Keys are positions, not reward IDs; ChangedStatusUpdate converts between them with
            // id - curMapRange.start.
            m_kDictItemContent.Add(nIndex, kReward);
            GameObject kBox = NGUITools.AddChild(m_kProgressBar, m_kItemProgressBox);
            if (kSlider != null)
            {
                Vector3 kPos = kBox.transform.localPosition;
                // Places the threshold on a 735-unit bar. nLimit 30 gives background x + 735 * 30
                // / 60 - 3 = background x + 364.5.
                kPos.x = m_kBackGroundBar.transform.localPosition.x + 735f * kReward.nLimit / ms_nTotalChapterStar - IconCenterOffset;
                kPos.y = m_kItemProgressBox.transform.localPosition.y;
                kBox.transform.localPosition = kPos;
            }
            UIButtonArrayItem kButton = kBox.GetComponent<UIButtonArrayItem>();
            if (kButton != null)
            {
                // Clicking the box passes its reward ID to OnProgressBarDearler.
                kButton.SetParam(nRewardID);
                kButton.SetDealer(OnProgressBarDearler);
            }
            GameObject kRewardItem = NGUITools.AddChild(kBox, m_kItemReward);
            UITexture kTexture = kRewardItem.GetComponentInChildren<UITexture>();
            if (kTexture != null)
            {
                RenderUtility.LoadUITexture(kTexture, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)kReward.nType, 0, -1), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
            }
            kRewardItem.GetComponentInChildren<UILabel>().text = "x" + kReward.nCount;
            m_kDictProgressBtn.Add(nIndex, kBox);
            nIndex++;
        }
        m_kItemProgressBox.SetActive(false);
        m_kItemReward.SetActive(false);
    }

    private void initCSVMap()
    {
        // Scans reward IDs from 1 upward until the first missing row, grouping each run of
        // consecutive IDs that share an nMapId. IDs 1-3 on map 1 and 4-6 on map 2 give {1: [1,3],
        // 2: [4,6]}. The rows of one map must be contiguous, because a map ID that reappears after
        // another one would be added twice.
        int nID = 1;
        int nCurMapID = -1;
        mapRange kRange = new mapRange();
        while (true)
        {
            CSVTuituReward.Item kReward = CSVTuituReward.Instance().GetItem(nID);
            if (kReward == null)
            {
                // Stores the last open run when the table ends; an empty table adds nothing.
                if (nCurMapID != -1)
                {
                    m_kDictRewardMap.Add(nCurMapID, kRange);
                }
                break;
            }
            if (nCurMapID == kReward.nMapId)
            {
                kRange.end = nID;
            }
            else
            {
                if (nCurMapID != -1)
                {
                    m_kDictRewardMap.Add(nCurMapID, kRange);
                    kRange = new mapRange();
                }
                kRange.start = nID;
                kRange.end = nID;
                nCurMapID = kReward.nMapId;
            }
            nID++;
        }
    }

    private string GetRewardSpriteName(int nType)
    {
        // Maps reward types 14, 5 and 2 to sprite names; any other type gives null.
        switch (nType)
        {
            case 14:
                return "chuizi";
            case 5:
                return "zuanshi";
            case 2:
                return "kahun";
            default:
                return null;
        }
    }

    private void UpdateProgressBar()
    {
        // For example, 45 stars out of 60 give a slider value of 0.75.
        float fProgress = m_nCurTotalStars / (float)ms_nTotalChapterStar;
        UISlider kSlider = m_kProgressBar.GetComponent<UISlider>();
        if (kSlider != null)
        {
            kSlider.sliderValue = fProgress;
        }
        // An empty bar gives -1, which fails the lookup below and ends the update early.
        int nCurIndex = GetCurProgressBtnIndex();
        CSVTuituReward.Item kCurReward = null;
        if (!m_kDictItemContent.TryGetValue(nCurIndex, out kCurReward))
        {
            return;
        }
        // Once every threshold is met, the last box is used, so this label shows zero or a
        // negative number.
        m_kLabelNeedStarNum.GetComponent<UILabel>().text = (kCurReward.nLimit - m_nCurTotalStars).ToString();
        m_kLabelPrompt.GetComponent<UILabel>().text = m_nCurTotalStars + "/" + ms_nTotalChapterStar;
        if (curMapRange == null)
        {
            return;
        }
        // Each box takes its look from the status SYSLevelSystem reports for its reward ID; a
        // missing button component ends the whole loop.
        for (int i = 0; i < curMapRange.end - curMapRange.start + 1; i++)
        {
            GameObject kBox = null;
            CSVTuituReward.Item kReward = null;
            if (!m_kDictProgressBtn.TryGetValue(i, out kBox))
            {
                break;
            }
            if (!m_kDictItemContent.TryGetValue(i, out kReward))
            {
                break;
            }
            int nStatus = Singleton<SYSLevelSystem>.Instance().GetStatusByID(kReward.id);
            UIButtonArrayItem kButton = kBox.GetComponent<UIButtonArrayItem>();
            if (kButton == null)
            {
                return;
            }
            // Statuses 1 and 2 pass icon_box02_tex, status 3 passes icon_box01_tex, and any other
            // status passes null; only status 2 turns the effect on.
            kButton.SetParam(GetSpriteName(nStatus));
            if (nStatus == 2)
            {
                kButton.SetFxState(true);
            }
            else
            {
                kButton.SetFxState(false);
            }
        }
    }

    private string GetSpriteName(int status)
    {
        switch (status)
        {
            case 1:
                return "icon_box02_tex";
            case 2:
                return "icon_box02_tex";
            case 3:
                return "icon_box01_tex";
            default:
                return null;
        }
    }

    private int GetCurProgressBtnIndex()
    {
        if (m_kDictItemContent.Count == 0)
        {
            return -1;
        }
        // Returns the first box whose threshold is above the current stars. With thresholds 10, 30
        // and 60, 35 stars give index 2, and 60 stars also give the last index, 2.
        int nIndex = 0;
        while (true)
        {
            CSVTuituReward.Item kReward;
            if (!m_kDictItemContent.TryGetValue(nIndex, out kReward))
            {
                return m_kDictItemContent.Count - 1;
            }
            if (kReward.nLimit > m_nCurTotalStars)
            {
                return nIndex;
            }
            nIndex++;
        }
    }

    private void ChangedStatusUpdate(int id, int status)
    {
        // Only a change to status 3 plays the effect and shows the reward popup.
        if (status != 3)
        {
            return;
        }
        // A range of [4,6] and an id of 5 give position 1.
        int nIndex = id - curMapRange.start;
        if (id < curMapRange.start || id > curMapRange.end)
        {
            Debug.LogError("Error id!! id: " + nIndex);
            return;
        }
        GameObject kBox;
        if (!m_kDictProgressBtn.TryGetValue(nIndex, out kBox))
        {
            Debug.LogError("Error iIndex: " + nIndex);
            return;
        }
        // The flower moves to the box's x; switching it off then on re-runs its OnEnable even if
        // it was already active.
        m_kFlower.transform.localPosition = new Vector3(kBox.transform.localPosition.x, m_kFlower.transform.localPosition.y, m_kFlower.transform.localPosition.z);
        m_kFlower.SetActive(false);
        m_kFlower.SetActive(true);
        CSVTuituReward.Item kReward;
        if (!m_kDictItemContent.TryGetValue(nIndex, out kReward))
        {
            Debug.LogError("error CSV");
            return;
        }
        ShowReward(kReward.nType, kReward.nCount);
    }

    private void ShowReward(int type, int num)
    {
        // Loads the reward popup prefab, sets its local y to 0.4 and fills it with the
        // GetAssetAddTitle(5) title and the reward type and count.
        GameObject kMsg = ResourceMgr.LoadUIResources("UI/UI_REWARD_MSG_Prefab");
        Vector3 kPos = kMsg.transform.localPosition;
        kPos.y = 0.4f;
        kMsg.transform.localPosition = kPos;
        UIRewardMsg kRewardMsg = kMsg.GetComponent<UIRewardMsg>();
        string strTitle = UTF8String.GetAssetAddTitle(5);
        kRewardMsg.SetRewardInfo(strTitle, type, num, 0);
    }

    private void onLevelSelected(GameObject kGo)
    {
        int nLevel = m_nCurSelectedLevel;
        Debug.Log("level " + nLevel + "selected");
        // When IsOpened(21) is true, the repeat battle panel takes over. Otherwise the checks run
        // in order and the first one that fails shows its notice and stops: level row present,
        // nZhanli at least nNeedZhanli, enough military orders, fewer than 96 magic weapons, fewer
        // than 500 cards.
        if (SYSInfoSystem.Instance().IsOpened(21))
        {
            m_kPlaneRepeatBattle.gameObject.SetActive(true);
            ResourceMgr.ReplayAnimatioinForwards(m_kPlaneRepeatBattle.gameObject, 1f);
            m_kPlaneRepeatBattle.ShowLevelInfo(nLevel, m_nType);
        }
        else
        {
            CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(nLevel);
            if (kLevel == null)
            {
                return;
            }
            int nZhanli = PlayerData.Instance().GetReservedInt32Value(0);
            if (nZhanli < kLevel.nNeedZhanli)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.LevelLimit, kLevel.nNeedZhanli));
                return;
            }
            if (SYSInfoSystem.Instance().GetMilitaryOrder() < kLevel.nNeedMilitaryOrder)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MilitaryOrdersNotEnough);
                return;
            }
            if (Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Count >= 96)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.RepeatBattleWeaponFull, new object[0]));
                return;
            }
            if (Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count >= 500)
            {
                Singleton<UIManager>.Instance().ShowMessageUI(ConstString.CardCopiesFull);
                return;
            }
            // The level is stored globally and ShowBuzhenUI is opened only after every check
            // passes.
            Singleton<GameGlobalData>.Instance().SetSelectedLevel(nLevel);
            Singleton<UIManager>.Instance().ShowBuzhenUI(nLevel);
        }
    }

    private void OnBtnPrePage(GameObject go)
    {
        if (m_nCurChapter <= 0)
        {
            return;
        }
        // Flags are recomputed before the page changes, so the selection is reset from the task
        // data, where caculateCurrentFlag finds any, instead of carrying over a click from the old
        // page.
        caculateCurrentFlag();
        m_nCurChapter = Mathf.Max(0, m_nCurChapter - 1);
        SetChapterLevelsFromCSV();
        setSelectedLevelIcon();
        ClearProgressBar();
        InitProgressBar();
        m_bDirtyFlag = -1;
    }

    private void OnBtnNextPage(GameObject go)
    {
        // Paging stops at the newest opened chapter computed in Start.
        if (m_nCurChapter >= m_nMaxOpenedChapters)
        {
            return;
        }
        caculateCurrentFlag();
        m_nCurChapter = Mathf.Min(m_nMaxOpenedChapters, m_nCurChapter + 1);
        SetChapterLevelsFromCSV();
        setSelectedLevelIcon();
        ClearProgressBar();
        InitProgressBar();
        m_bDirtyFlag = -1;
    }

    private void OnMSGLevelItemSelected(int nLeveL)
    {
        // Highlights the clicked item right away, then follows the same path as onLevelSelected,
        // except that a full weapon list shows NormalBattleWeaponFull.
        m_nCurSelectedLevel = nLeveL;
        setSelectedLevelIcon();
        if (SYSInfoSystem.Instance().IsOpened(21))
        {
            m_kPlaneRepeatBattle.gameObject.SetActive(true);
            ResourceMgr.ReplayAnimatioinForwards(m_kPlaneRepeatBattle.gameObject, 1f);
            m_kPlaneRepeatBattle.ShowLevelInfo(nLeveL, m_nType);
        }
        else
        {
            CSVLevel.Item kLevel = CSVLevel.Instance().GetItem(nLeveL);
            if (kLevel == null)
            {
                return;
            }
            int nZhanli = PlayerData.Instance().GetReservedInt32Value(0);
            if (nZhanli < kLevel.nNeedZhanli)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.LevelLimit, kLevel.nNeedZhanli));
                return;
            }
            if (SYSInfoSystem.Instance().GetMilitaryOrder() < kLevel.nNeedMilitaryOrder)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MilitaryOrdersNotEnough);
                return;
            }
            if (Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Count >= 96)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.NormalBattleWeaponFull, new object[0]));
                return;
            }
            if (Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count >= 500)
            {
                Singleton<UIManager>.Instance().ShowMessageUI(ConstString.CardCopiesFull);
                return;
            }
            Singleton<GameGlobalData>.Instance().SetSelectedLevel(nLeveL);
            Singleton<UIManager>.Instance().ShowBuzhenUI(nLeveL);
        }
    }

    private void setSelectedLevelIcon()
    {
        // Every UITuituItem receives this broadcast and compares both values with its own level
        // ID.
        MessageHelper.Broadcast<int, int>(MessageName.MN_SetSelectedLevelItem, m_nCurSelectedLevel, m_nCurTaskLevel);
    }

    private void OnBtnType(GameObject kGo)
    {
        // Switching type restarts at the first page and rebuilds everything through SetType.
        m_nCurChapter = 0;
        if (m_nType == 0)
        {
            m_nType = 1;
        }
        else
        {
            m_nType = 0;
        }
        SetType(m_nType);
    }

    private void OnProgressBarDearler(int id)
    {
        // Only a box in status 2 sends the claim request, which carries the reward ID as its
        // single int parameter.
        if (Singleton<SYSLevelSystem>.Instance().GetStatusByID(id) != 2)
        {
            return;
        }
        sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
        kEvent.intparam = new List<int>();
        kEvent.intparam.Add(id);
        Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_TUITU_REWARD_REQUEST);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent(10, 0f, 5f, 0, 0);
    }

    private void UpdateRepeatBattleResult()
    {
        // Shows the result panel each time Update sees the battle result asset flag change.
        m_kPlaneRepeatBattleResult.gameObject.SetActive(true);
        m_kPlaneRepeatBattleResult.SetShow();
    }

    /// <summary>
    /// Inclusive first and last reward IDs of one reward map.
    /// </summary>
    private class mapRange
    {
        public int start;
        public int end;
    }
}
