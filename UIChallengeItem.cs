/*
 * Shows one boss challenge stage: five sub-level opponents with kill marks, five reward cards in a
 * pop-up panel, the remaining challenge count and the boss icon, and it starts a battle on the
 * first sub-level not yet cleared. Awake stores two values in static fields that every instance
 * shares: the base boss id and the recorded boss id, both task group ids read from CSVLevel rows
 * counted from 2001. SetChallengeItem needs those values, so it must run after Awake. It picks the
 * stage as an offset from the base and sets the button flags. RefreshUI rebuilds the whole view,
 * and Update calls it again whenever the player's challenge data counter changes.
 */
using UnityEngine;
using sanguoprotocol;

public class UIChallengeItem : MonoBehaviour
{
    /// <summary>
    /// Pop-up holding the reward cards; RefreshUI closes it, while OnShowGetCard and
    /// OnCloseCardShow open and close it on demand.
    /// </summary>
    public GameObject m_kPanelCardShow;
    public GameObject m_kBtnBattel;
    public GameObject m_kBtnCardShow;
    public GameObject m_kBtnCardClose;
    public GameObject m_kBtnHelp;
    
    /// <summary>
    /// Names of the five reward cards of the boss row, in the order nGetCardID1 to nGetCardID5; an
    /// id with no card row shows an empty name.
    /// </summary>
    public UILabel m_kLabGetWujiangName1;
    public UILabel m_kLabGetWujiangName2;
    public UILabel m_kLabGetWujiangName3;
    public UILabel m_kLabGetWujiangName4;
    public UILabel m_kLabGetWujiangName5;
    
    /// <summary>
    /// Names of sub-cards 1 to 4 of the boss row; nSubCard5 has no name label and appears only as
    /// the fifth portrait.
    /// </summary>
    public UILabel m_kLabChallengeName1;
    public UILabel m_kLabChallengeName2;
    public UILabel m_kLabChallengeName3;
    public UILabel m_kLabChallengeName4;
    public UILabel m_kLabCanChallengeCount;

    public UITexture m_kBossHeadTexture;

    /// <summary>
    /// Slot count per boss stage for sub-levels, reward cards and portraits; every per-slot array
    /// here has this size.
    /// </summary>
    const int ms_nMaxWarrior = 5;
    /// <summary>
    /// Reward card widgets, created on the first RefreshUI and reused by every later refresh.
    /// </summary>
    UISmallCardById[] m_kTargetWarriorItems = new UISmallCardById[ms_nMaxWarrior];
    
    /// <summary>
    /// Sub-level opponent portraits, created once and positioned only at creation.
    /// </summary>
    UIPortraitById[] m_kWujianItems = new UIPortraitById[ms_nMaxWarrior];

    /// <summary>
    /// Reward card ids of the current boss row, refilled by each RefreshUI.
    /// </summary>
    int[] m_nShowID = new int[ms_nMaxWarrior];     

    /// <summary>
    /// CSVLevel id of the first challenge level; a level's opened index in PlayerData is its
    /// CSVLevel id minus this value, e.g. 2004 is index 3.
    /// </summary>
    const int ms_nBaseChallegeID = 2001;
    /// <summary>
    /// Boss row id in CSVLevelBossBattle: base task group id plus the offset passed to
    /// SetChallengeItem.
    /// </summary>
    int m_iCurLevelID = 0;
    /// <summary>
    /// Static, so all instances share these two values and each Awake overwrites them.
    /// </summary>
    static int m_iBaseLevelID = 0;
    static int m_iMaxLevelID = 0;

    /// <summary>
    /// Last seen PlayerData counter for challenge data; starting at 0 means the first Update
    /// refreshes whenever the counter is already non-zero.
    /// </summary>
    int m_nDataDirtyflag = 0;

    /// <summary>
    /// Read by the owner through the getters; only SetChallengeItem assigns them, and a flag whose
    /// branch is not reached keeps its earlier value.
    /// </summary>
    bool m_bBattleDisable = false;
    bool m_bNextDisable = false;
    bool m_bLastDisable = false;

    /// <summary>
    /// Awake this instance.
    /// It's important to call GetBaseBossLevelID() firstly. 
    /// </summary>
    void Awake()
    {
        // Both lookups return -1 when their CSVLevel rows are missing, and that value then shifts
        // every stage id built from them.
        m_iBaseLevelID = (int)GetBaseBossLevelID();
        m_iMaxLevelID = (int)GetRecordBossLevelID();
    }

    // Use this for initialization
    void Start()
    {       
        UIEventListener.Get(m_kBtnBattel).onClick += OnClickBattle;
        UIEventListener.Get(m_kBtnCardShow).onClick += OnShowGetCard;
        UIEventListener.Get(m_kBtnCardClose).onClick += OnCloseCardShow;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
    }

    /// <summary>
    /// Sets the challenge item.
    /// </summary>
    /// <returns><c>true</c>, if challenge item was set, <c>false</c> otherwise.</returns>
    /// <param name="iMainLevel">I main level.</param>
    public bool SetChallengeItem(int iMainLevel)
    {
        Debug.LogWarning("SetChallengeItem : iMainLevel = " + iMainLevel);
        // Example: base 100 and iMainLevel 3 give boss row 103; GetLevelIndex turns 103 back into
        // 3.
        m_iCurLevelID = m_iBaseLevelID + iMainLevel;

        //below code:
        // when level is maxboss. 
        // if maxboss is passed(the real max boss level): max boss can fight. next btn hidden.
        // if boss which bigger than record is passed: max boss can fight. next btn hidden.
        // if boss which smaller than record is passed: max boss can't fight. next btn hidden.
        if (isMaxBossLevel())
        {
            // The max stage can be fought only when it is both the table's last stage and the
            // player's record; any stage past the record gets a disabled Battle button.
            if(m_iCurLevelID == GetRealMaxLevelID() && m_iCurLevelID==GetRecordBossLevelID())
            {
                m_bBattleDisable = false;
            }
            else
            {
                m_bBattleDisable = true;
            }
            m_bNextDisable = true;
        }

        if (this.isBaseBossLevel())
        {
            m_bLastDisable = true;
        }

        // Stages past the record are refused before anything is drawn, but the button flags above
        // are already set by then.
        if (m_iCurLevelID > m_iMaxLevelID)
            return false;

        RefreshUI();

        return true;
    }
    
    void Update()
    {
        // Polls once a frame and redraws only when PlayerData's challenge counter differs from the
        // last one seen.
        if (m_nDataDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Challenge))
        {
            m_nDataDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Challenge);
            RefreshUI();
        }
    }

    void RefreshUI()
    {
        for (int i = 0; i < ms_nMaxWarrior; i++)
        {
            // Widgets are made on first use, added under the card panel, and reused from then on.
            if (m_kTargetWarriorItems[i] == null)
            {
                m_kTargetWarriorItems[i] = UICardFactory.GetUISmallCardById();
                UIManager.AddChild(m_kPanelCardShow, m_kTargetWarriorItems[i].gameObject);
            }
            m_kTargetWarriorItems[i].gameObject.SetActive(false);
        }
        
        // Cards sit 136 apart from -272: slot 0 at -272, slot 2 at 0, slot 4 at 272. bShow is true
        // for every slot, because i+1 never exceeds the slot count.
        float fBeginX = -272f;
        for (int i = 0; i < ms_nMaxWarrior; ++i)
        {
            bool bShow = false;
            if( i+1 <=ms_nMaxWarrior )
            {
                bShow = true;
            }
            m_kTargetWarriorItems[i].gameObject.SetActive(bShow);
            m_kTargetWarriorItems[i].gameObject.transform.localPosition = new Vector3(fBeginX + i * 136, 0, -3.0f);
        }

        // Fixed portrait positions along one row; they are applied only when a portrait is first
        // created.
        Vector3[] arrayPos = new Vector3[ms_nMaxWarrior];
        arrayPos[0] = new Vector3(-371.8400f, -120.6441f, -12f);
        arrayPos[1] = new Vector3(-260.2703f, -120.6441f, -12f);
        arrayPos[2] = new Vector3(-147.8204f, -120.6441f, -12f);
        arrayPos[3] = new Vector3(-35.88264f, -120.6441f, -12f);
        arrayPos[4] = new Vector3(77.18576f, -120.6441f, -12f);
        
        for (int i = 0; i < ms_nMaxWarrior; ++i)
        {
            if (m_kWujianItems[i] == null)
            {
                m_kWujianItems[i] = UICardFactory.GetUIPortraitById();

                UIManager.AddChild(this.gameObject, m_kWujianItems[i].gameObject);
                m_kWujianItems[i].gameObject.transform.localPosition = arrayPos[i];
            }
            
            m_kWujianItems[i].gameObject.SetActive(false);
        }

        // The panel starts closed after every refresh, including refreshes triggered from Update.
        m_kPanelCardShow.gameObject.SetActive(false);

        CSVLevelBossBattle.Item pkLevel = CSVLevelBossBattle.Instance().GetItem(m_iCurLevelID);
        // A missing boss row stops here, leaving the portraits hidden and all labels unchanged.
        if (pkLevel == null)
        {
            Debug.LogError("levelboss item: " + m_iCurLevelID + " get failed.");
            return;
        }

        // Without challenge data the count, names, portraits and button below are not updated.
        ChallengeDataAsset pkChallengeDataAsset = PlayerData.Instance().GetDataObject<ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        if (pkChallengeDataAsset == null)
        {
            return;
        }

        m_kLabCanChallengeCount.text = ConstString.ChallengeLeftTimes + " " + pkChallengeDataAsset.iChallengeCount;
        m_nShowID[0] = pkLevel.nGetCardID1;
        m_nShowID[1] = pkLevel.nGetCardID2;
        m_nShowID[2] = pkLevel.nGetCardID3;
        m_nShowID[3] = pkLevel.nGetCardID4;
        m_nShowID[4] = pkLevel.nGetCardID5;

        string[] strShowname = new string[5];
        // Reward names fall back to an empty string, so a missing card row clears its label
        // instead of keeping old text.
        for (int i = 0; i < 5; i++)
        {
            strShowname[i] = string.Empty;
            CSVCard.Item pkShowCard = CSVCard.Instance().GetItem(m_nShowID[i]);
            if (pkShowCard != null)
            {
                strShowname[i] = pkShowCard.strName;
            }
                
        }
        m_kLabGetWujiangName1.text = strShowname[0];
        m_kLabGetWujiangName2.text = strShowname[1];
        m_kLabGetWujiangName3.text = strShowname[2];
        m_kLabGetWujiangName4.text = strShowname[3];
        m_kLabGetWujiangName5.text = strShowname[4];

        int[] nSubCardId = new int[5];
        nSubCardId[0] = pkLevel.nSubCard1;
        nSubCardId[1] = pkLevel.nSubCard2;
        nSubCardId[2] = pkLevel.nSubCard3;
        nSubCardId[3] = pkLevel.nSubCard4;
        nSubCardId[4] = pkLevel.nSubCard5;

        // Unlike the reward names, a missing sub-card row only logs, and that label keeps its
        // previous text.
        CSVCard.Item pkCard = CSVCard.Instance().GetItem(pkLevel.nSubCard1);
        if (pkCard == null)
        {
            Debug.LogError("subcard item1: " + pkLevel.nSubCard1 + " get failed.");
        }
        else
        {
            m_kLabChallengeName1.text = pkCard.strName;
            pkCard = null;
        }

        pkCard = CSVCard.Instance().GetItem(pkLevel.nSubCard2);
        if (pkCard == null)
        {
            Debug.LogError("subcard item2: " + pkLevel.nSubCard2 + " get failed.");
        }
        else
        {
            m_kLabChallengeName2.text = CSVCard.Instance().GetItem(pkLevel.nSubCard2).strName;
            pkCard = null;
        }

        pkCard = CSVCard.Instance().GetItem(pkLevel.nSubCard3);
        if (pkCard == null)
        {
            Debug.LogError("subcard item3: " + pkLevel.nSubCard3 + " get failed.");
        }
        else
        {
            m_kLabChallengeName3.text = CSVCard.Instance().GetItem(pkLevel.nSubCard3).strName;
            pkCard = null;
        }

        pkCard = CSVCard.Instance().GetItem(pkLevel.nSubCard4);
        if (pkCard == null)
        {
            Debug.LogError("subcard item4: " + pkLevel.nSubCard4 + " get failed.");
        }
        else
        {
            m_kLabChallengeName4.text = CSVCard.Instance().GetItem(pkLevel.nSubCard4).strName;
            pkCard = null;
        }

        // Every slot is shown, even one whose card id had no row.
        for (int i = 0; i < 5; i++)
        {
            m_kTargetWarriorItems[i].SetCardId(m_nShowID[i], 1, 0);
            m_kTargetWarriorItems[i].gameObject.SetActive(true);

            m_kWujianItems[i].SetId(nSubCardId[i]);
            m_kWujianItems[i].gameObject.SetActive(true);

            // The kill mark comes from PlayerData progress on the matching sub-level, not from the
            // card itself.
            int actualLevelID = GetSubLevelID(m_iCurLevelID, i);
            if (!IsSubLevelRecord(actualLevelID))
            {
                m_kWujianItems[i].m_kUIPortrait.SetKilled(false);
            }
            else
            {
                m_kWujianItems[i].m_kUIPortrait.SetKilled(true);

            }
        }

        // The button follows the flag from SetChallengeItem, so a refresh from Update keeps the
        // last decision.
        if (!m_bBattleDisable)
        {
            EnableBtnBattle();
        }
        else
        {
            DisableBtnBattle();
        }

        // The texture path is built from the row's nBossIcon number under UITexture/challenge/.
        RenderUtility.LoadUITexture(m_kBossHeadTexture, "UITexture/challenge/" + pkLevel.nBossIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
        
    }

    int GetSubLevelID(int iMainID, int iIndex)
    {
        // Maps slot 0 to 4 onto the nSubLevel1 to nSubLevel5 columns of the boss row; returns -1
        // for any other slot or a missing row.
        CSVLevelBossBattle.Item pkLevel = CSVLevelBossBattle.Instance().GetItem(iMainID);
        if (pkLevel == null)
        {
            Debug.LogError("levelboss item:" + iMainID + " get failed.");
            return -1;
        }

        switch (iIndex)
        {
            case 0:
                return pkLevel.nSubLevel1;

            case 1:
                return pkLevel.nSubLevel2;

            case 2:
                return pkLevel.nSubLevel3;

            case 3:
                return pkLevel.nSubLevel4;

            case 4:
                return pkLevel.nSubLevel5;

            default:
                break;
        }

        return -1;
    }

    private bool IsSubLevelRecord(int subLevelID)
    {
        // A sub-level counts as cleared only when both its own opened index and the next one are
        // set in PlayerData. Example: 2005 checks indexes 4 and 5. The table's last sub-level has
        // no next index, so its own flag decides.
        int nIndexLevel = subLevelID - ms_nBaseChallegeID;
        bool bKilled = false;
        bool bNextOpen = false;
        
        bKilled = PlayerData.Instance().GetLevelOpened(nIndexLevel, (int)LevelType.LT_CHALLENGE);

        if (GetRealMaxSubLevelID() == subLevelID)
        {// only one max level need to pass.
            return bKilled;
        }
        bNextOpen = PlayerData.Instance().GetLevelOpened(nIndexLevel + 1, (int)LevelType.LT_CHALLENGE);

        return (bKilled && bNextOpen);
    }

    void OnShowGetCard(GameObject go)
    {
        if (null != m_kPanelCardShow)
        {
            m_kPanelCardShow.gameObject.SetActive(true);
        }
        else
        {
            Debug.LogError("m_kPanelCardShow is null");
        }
    }

    void OnHelp(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Challenge);
    }

    void OnCloseCardShow(GameObject go)
    {
        if (null != m_kPanelCardShow)
        {
            m_kPanelCardShow.gameObject.SetActive(false);
        }
        else
        {
            Debug.LogError("m_kPanelCardShow is null");
        }
    }

    void OnClickBattle(GameObject go)
    {
        // Checks run in this order: panel, challenge data, remaining count, stage not past the
        // record, then the chosen level's power and military order. Any failure shows a notice or
        // a log and stops before a level is selected.
        if (null != m_kPanelCardShow)
        {
            m_kPanelCardShow.gameObject.SetActive(false);
        }
        else
        {
            Debug.LogError("m_kPanelCardShow is null");
            return;
        }

        ChallengeDataAsset pkChallengeDataAsset = PlayerData.Instance().GetDataObject<ChallengeDataAsset>(DataTypeIndex.DTI_Challenge);
        if (pkChallengeDataAsset == null)
        {
            Debug.LogError("get challenge data failed.");
            return;
        }
        if (pkChallengeDataAsset.iChallengeCount <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.ChallengeCountOut);
            return;
        }

        // A record of 0 or -1 skips this stage limit.
        if (m_iMaxLevelID > 0 && m_iCurLevelID > m_iMaxLevelID)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PleaseChallenge);
            return;
        }

        //find the level which should fight next.
        int nLevelID = -1;
        // Picks the first sub-level not yet cleared; when all five are cleared the loop ends on
        // the fifth, so that one is selected.
        for (int i = 0; i < ms_nMaxWarrior; ++i)
        {
            nLevelID = GetSubLevelID(m_iCurLevelID, i);
            if (!IsSubLevelRecord(nLevelID))
            {
                break;
            }
        }

        Debug.Log("level " + nLevelID + "selected");

        // nLevelID is a CSVLevel id; a -1 from a bad slot lookup fails here.
        CSVLevel.Item pkLevel = CSVLevel.Instance().GetItem(nLevelID);
        if (pkLevel == null)
        {
            Debug.LogError("level item:" + nLevelID + " get failed.");
            return;
        }

        int nWarriorPower = SYSBuduiSystem.GetTotalBattleWarriorZhanli();
        if (nWarriorPower < pkLevel.nNeedZhanli)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.LevelLimit, pkLevel.nNeedZhanli));
            return;
        }
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < pkLevel.nNeedMilitaryOrder)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MilitaryOrdersNotEnough);
            return;
        }

        // The level is stored globally before the formation screen opens with the same id.
        Singleton<GameGlobalData>.Instance().SetSelectedLevel(nLevelID);
        Singleton<UIManager>.Instance().ShowBuzhenUI(nLevelID);
    }

    void EnableBtnBattle()
    {
        if (null != m_kBtnBattel)
        {
            // isEnabled is written only when it differs from the wanted state; DisableBtnBattle
            // mirrors this.
            if (!m_kBtnBattel.GetComponent<UIButton>().isEnabled)
            {
                m_kBtnBattel.GetComponent<UIButton>().isEnabled = true;
            }
        }
        else
        {
            Debug.LogError("m_kBtnBattel is null");
        }
    }

    void DisableBtnBattle()
    {
        if (null != m_kBtnBattel)
        {
            if (m_kBtnBattel.GetComponent<UIButton>().isEnabled)
            {
                m_kBtnBattel.GetComponent<UIButton>().isEnabled = false;
            }
        }
        else
        {
            Debug.LogError("m_kBtnBattel is null");
        }
    }

    bool isMaxBossLevel()
    {
        // is real max level id
        if (m_iCurLevelID == GetRealMaxLevelID())
            return true;

        if (m_iCurLevelID >= m_iMaxLevelID + 1)
            return true;
        
        return false;
    }

    bool isBaseBossLevel()
    {
        // The base stage has no earlier one, so SetChallengeItem disables the Last button for it.
        if (m_iCurLevelID == m_iBaseLevelID)
            return true;

        return false;
    }

    
    /// <summary>
    /// Gets the record boss level ID.
    /// </summary>
    /// <returns>the task group id of the recorded boss level, -1 if not found.</returns>
    static int GetRecordBossLevelID()
    {
        // The max opened challenge index is an offset from 2001, so 3 reads row 2004. Past the
        // table's end, the previous row (the last one) is used instead.
        int iBossNum = PlayerData.Instance().GetMaxOpenedIndex((int)LevelType.LT_CHALLENGE);

        CSVLevel.Item pkLevel = CSVLevel.Instance().GetItem(ms_nBaseChallegeID + (int)iBossNum);
        if (pkLevel == null)
        {
            //at last one boss killed, get a wrong num to show,so use -1.
            pkLevel = CSVLevel.Instance().GetItem(ms_nBaseChallegeID + (int)iBossNum - 1);
            if (pkLevel != null)
            {
                return pkLevel.nTaskGroupID;
            }

            Debug.LogError("level item: " + ms_nBaseChallegeID + iBossNum + " get failed.");
            return -1;
        }

        return pkLevel.nTaskGroupID;
    }

    /// <summary>
    /// Gets the max boss level ID.
    /// </summary>
    /// <returns>the task group id of the last challenge level, 0 if not found.</returns>
    static int GetRealMaxLevelID()
    {
        // Walks CSVLevel ids upward from 2001 until the first missing id and keeps the last row's
        // task group id. A gap in the ids ends the walk early, and every call repeats the walk.
        CSVLevel.Item pkLevel = null;
        int iNum = 0;
        int nLevelID = -1;

        while ((pkLevel = CSVLevel.Instance().GetItem(ms_nBaseChallegeID + iNum)) != null)
        {
            ++iNum;
            nLevelID = pkLevel.nTaskGroupID;
        }

        if (nLevelID != -1)
        {
            return nLevelID;
        }

        Debug.LogError("CSVLevel not find.");
        return 0;
    }

    static int GetRealMaxSubLevelID()
    {
        // Picks the last stage's highest sub-level by scanning from slot 5 down for the first slot
        // larger than the one before it. Example: 2021 to 2025 gives 2025, while 2021, 2022, 0, 0,
        // 0 gives 2022.
        CSVLevelBossBattle.Item pkLevel = CSVLevelBossBattle.Instance().GetItem(GetRealMaxLevelID());
        if (pkLevel == null)
        {
            Debug.LogError("levelboss item:" + GetRealMaxLevelID() + " get failed.");
            return -1;
        }

        int nLevelID = -1;
        
        // because csvfile sub boss level is orderly, so...
        if (pkLevel.nSubLevel5 > pkLevel.nSubLevel4)
        {
            nLevelID = pkLevel.nSubLevel5;
        }
        else if(pkLevel.nSubLevel4 > pkLevel.nSubLevel3)
        {
            nLevelID = pkLevel.nSubLevel4;
        }
        else if(pkLevel.nSubLevel3 > pkLevel.nSubLevel2)
        {
            nLevelID = pkLevel.nSubLevel3;
        }
        else if(pkLevel.nSubLevel2 > pkLevel.nSubLevel1)
        {
            nLevelID = pkLevel.nSubLevel2;
        }
        else if(pkLevel.nSubLevel1 > nLevelID)
        {
            nLevelID = pkLevel.nSubLevel1;
        }
        else
        {
            Debug.LogError("CSVLevelBoss null");
        }

        if (nLevelID != -1)
        {
            return nLevelID;
        }
        
        Debug.LogError("CSVLevel not find.");
        return -1;
    }

    static int GetBaseBossLevelID()
    {
        // Row 2001's task group id is the first stage id, and every stage offset is measured from
        // it.
        CSVLevel.Item pkLevel = CSVLevel.Instance().GetItem(ms_nBaseChallegeID);
        if (pkLevel == null)
        {
            Debug.LogError("level item: " + ms_nBaseChallegeID + " get failed.");
            return -1;
        }

        return pkLevel.nTaskGroupID;
    }

    public static int GetShowBossNum()
    {
        // Counts the stages to show, treating task group ids as consecutive. Example: base 100,
        // record 102 and last 105 give 2 plus 2, i.e. stages 100 to 103, one past the record. At
        // the last stage only 1 is added, because no stage follows it.
        int iNum = GetRecordBossLevelID() - GetBaseBossLevelID();

        //when PlayerData.Instance().GetMaxOpenedIndex() return 0, record boss is error value -1 which will result in wrong num.
        if (iNum < 0 )
        {
            Debug.LogError("boss killed record [num: " + iNum + "] error.");
            // A -1 record makes the count negative; in that case every stage up to the last is
            // shown.
            iNum = GetRealMaxLevelID() - GetBaseBossLevelID();
            return iNum + 1;
        }

        //at last boss killed, the actual num is equals to num
        if (GetRecordBossLevelID() == GetRealMaxLevelID())
        {
            iNum ++;
        }
        else
        {
            iNum += 2;
        }

        return iNum;
    }

    public static bool RealMaxLevelPassed()
    {
        return (GetRecordBossLevelID() == GetRealMaxLevelID());
    }

    public static bool MaxLevelChanged()
    {
        return false;
    }

    public int GetLevelIndex()
    {
        // The inverse of the offset in SetChallengeItem, using a fresh base lookup.
        return this.m_iCurLevelID - GetBaseBossLevelID();
    }

    public bool getBattleBtnDisabled()
    {
        return this.m_bBattleDisable;
    }
    
    public bool getNextBtnDisabled()
    {
        return this.m_bNextDisable;
    }

    public bool getLastBtnDisabled()
    {
        return this.m_bLastDisable;
    }
}
