/*
 * Drives the competitor arena screen: the player's name, level and points, a ranking list of up to
 * 12 rows, a feed of recent battle results, and an opponent-matching panel. Start builds the rank
 * rows and portrait slots, sends the first battle and rank requests, and records the current dirty
 * flags. Update then polls those flags, re-requests battle info and ranks on two different
 * intervals, and redraws whatever changed. Matching is a small state machine shared by
 * OnBtnFindTarget, RefreshTargetPanel, UpdateTargetPanel, OnMatchClose and OnTitleReturn through
 * m_bFind, the panels' active states and two timestamps.
 */
using UnityEngine;

public class UICompetitor : MonoBehaviour
{
    /// <summary>
    /// One label per opponent slot, matched by index to m_kWujiangItems and m_kHeadItems; all three
    /// arrays hold ms_nMaxWJCount entries.
    /// </summary>
    public UILabel[] m_kLabWuJiang = new UILabel[ms_nMaxWJCount];
    public UILabel m_kMyName;
    public UILabel m_kMyLevel;
    public UILabel m_kMyPoint;
    public UILabel m_kBattleInfo;
    public UITexture m_kTexHead;
    public GameObject m_kGrid;
    public UILabel m_kLabTargetZhanliLevel;
    public UILabel m_kLabArenaLevel;
    public UILabel m_kLabFindName;
    public UILabel m_kLabTimeCount;
    public GameObject m_kPanelFindTarget;
    public GameObject m_kBtnHelp;
    public GameObject m_kPanelFindIcom;
    public GameObject m_kPanelFindObj;
    public GameObject m_kBtnEmbattle;
    public GameObject m_kBtnFindTarget;
    public GameObject m_kPanelRoot;
    public GameObject m_kItemBase;
    public GameObject m_kBtnMatchClose;

    /// <summary>
    /// Portraits are created in Start, one per slot, each parented under the m_kWujiangItems entry
    /// with the same index.
    /// </summary>
    private UIPortraitById[] m_kHeadItems = new UIPortraitById[ms_nMaxWJCount];
    public GameObject[] m_kWujiangItems = new GameObject[ms_nMaxWJCount];

    public UILabel m_kLabText;
    /// <summary>
    /// Server times of the last battle-info and rank requests; Update compares the current server
    /// time with them to space out requests.
    /// </summary>
    private ulong m_uiLastReqBattleTime;
    private ulong m_uiLastReqRankTime;

    const int ms_nMaxWJCount = 5;
    const int ms_nCDTime = 5;
    /// <summary>
    /// Upper bound on rank rows; refreshUI shows at most this many entries even if the server list
    /// is longer.
    /// </summary>
    const int ms_nMaxRankItemCount = 12;
    private UICompetitorRankItem[] m_kItems = new UICompetitorRankItem[ms_nMaxRankItemCount];

    /// <summary>
    /// Dirty flags last seen in PlayerData; a change in any of them redraws its part of the screen.
    /// </summary>
    private int m_iRankDirtyFlag;
    private int m_iBattleDirtyFlag;
    private int m_kDataDirtyFlag;

    /// <summary>
    /// bFlag lets UpdateText restart the search notice; m_bFind is true once an opponent is shown;
    /// m_iFindTime marks the last find request and m_iRefreshTime the start of the pre-battle
    /// countdown.
    /// </summary>
    private bool bFlag;
    private bool m_bFind;
    private ulong m_iRefreshTime;
    private ulong m_iFindTime;

    void Start()
    {
        m_kPanelFindTarget.SetActive(false);
        UIEventListener.Get(m_kBtnEmbattle).onClick += OnBtnEmbattle;
        UIEventListener.Get(m_kBtnFindTarget).onClick += OnBtnFindTarget;
        UIEventListener.Get(m_kBtnMatchClose).onClick += OnMatchClose;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        for (int i = 0; i < ms_nMaxRankItemCount; ++i)
        {
            // Rows are cloned from m_kItemBase and stay hidden until refreshUI has data; the
            // template is then destroyed so only the clones remain in the grid.
            GameObject go = NGUITools.AddChild(m_kGrid.gameObject, m_kItemBase);
            m_kItems[i] = go.GetComponent<UICompetitorRankItem>();
            if( m_kItems[i] != null)
                m_kItems[i].gameObject.SetActive(false);
        }
        Destroy(m_kItemBase);
        Singleton<UIManager>.Instance().AddTitleToPanel( m_kPanelRoot, 0, false );

        // Requests go out before the first refreshUI, which draws whatever data is cached now;
        // Update redraws when the replies change the dirty flags.
        Singleton<SYSCompetitor>.Instance().ReqBattleInfo();
        Singleton<SYSCompetitor>.Instance().ReqRankInfo();

        refreshUI();

        // Recording the request times stops Update from sending the same requests again on the
        // next frame.
        m_uiLastReqBattleTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
        m_uiLastReqRankTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();

        for (uint i = 0; i < ms_nMaxWJCount; ++i)
        {
            m_kHeadItems[i] = UICardFactory.GetUIPortraitById();
            UIManager.AddChild(m_kWujiangItems[i], m_kHeadItems[i].gameObject);
        }

        // Records the current target flag so an opponent cached before the screen opened does not
        // open the match panel on the first Update.
        m_kDataDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CompetitorTarget);

        int nHeadId = PlayerData.Instance().GetCharAvatarID();
        string strHeadFile = PlayerData.Instance().GetHeadSprite(nHeadId);
        RenderUtility.LoadUITexture(m_kTexHead, "Players/" + strHeadFile, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
    }

    // Update is called once per frame
    void Update()
    {
        int iRankDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CompetitorRankInfo);
        int iBattleDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CompetitorBattleInfo);
        if (iRankDirtyFlag != m_iRankDirtyFlag || iBattleDirtyFlag != m_iBattleDirtyFlag)
        {
            m_iRankDirtyFlag = iRankDirtyFlag;
            m_iBattleDirtyFlag = iBattleDirtyFlag;
            refreshUI();
        }

        ulong curTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();

        // Battle info is re-requested once more than ms_nCDTime has passed. With the last request
        // at 100 and the clock at 106, 6 > 5, so a request is sent and 106 becomes the new mark.
        if (curTime - m_uiLastReqBattleTime > ms_nCDTime)
        {
            Singleton<SYSCompetitor>.Instance().ReqBattleInfo();
            m_uiLastReqBattleTime = curTime;
        }

        // Rank info uses the same check with 180, so it is polled far less often than battle info.
        if (curTime - m_uiLastReqRankTime > 180)
        {
            Singleton<SYSCompetitor>.Instance().ReqRankInfo();
            m_uiLastReqRankTime = curTime;
        }

        // A changed target flag means a new opponent arrived; RefreshTargetPanel switches the
        // panel to the found state.
        int nDataDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CompetitorTarget);
        if (m_kDataDirtyFlag != nDataDirtyFlag)
        {
            RefreshTargetPanel();
            m_kDataDirtyFlag = nDataDirtyFlag;
        }

        UpdateTargetPanel();

        // The searching notice only animates while the search icon is visible.
        if (m_kPanelFindIcom.activeSelf)
        {
            UpdateText();
        }
    }
    #region 数据获取
    void UpdateText()
    {
        // bFlag gates the typewriter effect. It is cleared after the effect starts and set again
        // by ChangeFlagAuto five seconds later, so the notice replays every five seconds while
        // searching.
        if (bFlag == true)
        {
            m_kLabText.text = ConstString.UI_Arena_FindEnemy_Notice;
            TypewriterEffect tpf = m_kLabText.gameObject.AddComponent<TypewriterEffect>();
            tpf.charsPerSecond = 10;
            bFlag = false;
            Invoke("ChangeFlagAuto", 5.0f);
        }
    }

    /// <summary>
    /// Invoked by name from UpdateText, so renaming it stops the notice from replaying.
    /// </summary>
    void ChangeFlagAuto()
    {
        bFlag = true;
    }

    void ChangeFlag(bool flag = true)
    {
        bFlag = flag;
    }

    void refreshUI()
    {
        m_kMyName.text = PlayerData.Instance().GetPlayerName();
        m_kMyLevel.text = ConstString.UI_Arena_Adv_BattalLevel_Title + SYSInfoSystem.Instance().GetMyZhanliLevelTitle();
        m_kMyPoint.text = ConstString.UI_CupTeam_GamePoint + Singleton<SYSCompetitor>.Instance().m_iCompetitotPoint.ToString();

        // Every row is hidden first, so rows from an earlier, longer list don't stay visible.
        for (int i = 0; i < ms_nMaxRankItemCount; ++i)
        {
            if (m_kItems[i] != null)
                m_kItems[i].gameObject.SetActive(false);
        }
        var info = PlayerData.Instance().GetDataObject<sanguoprotocol.ArenaTotalRank>(DataTypeIndex.DTI_CompetitorRankInfo);
        if (info != null && info.kTotalRank != null)
        {
            // Rank numbers are 1-based: entry 0 of kTotalRank is shown as rank 1. A null entry
            // leaves its row hidden.
            for (int i = 0; i < ms_nMaxRankItemCount && i < info.kTotalRank.Count; ++i)
            {
                sanguoprotocol.ArenaTotalRankData data = info.kTotalRank[i];
                if (m_kItems[i] != null && data != null)
                {
                    m_kItems[i].gameObject.SetActive(true);
                    m_kItems[i].SetData(i + 1, data.strName, data.iTotalValue.ToString());
                }
            }
        }

        // Reposition lays out the grid again after rows were shown or hidden.
        var grid = m_kGrid.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }


        this.m_kBattleInfo.text = string.Empty;
        string battleInfo = string.Empty;
        int nCount = Singleton<SYSCompetitor>.Instance().m_kBattleRecordList.Count;
        // Each battle record becomes one line, and every line ends with a newline.
        for (int i = 0; i < nCount; ++i)
        {
            sanguoprotocol.CompetitorData rData = Singleton<SYSCompetitor>.Instance().m_kBattleRecordList[i];

            string strbat = string.Empty;
            strbat = _GetBattleInfoString(rData);

            battleInfo += strbat + "\n";
        }
        this.m_kBattleInfo.text = battleInfo;
    }

    /// <summary>
    /// Builds one battle-feed line by choosing a template from CSVCompetitorTextInfo and formatting
    /// it with winner {0}, loser {1}, streak {2} and points {3}. Among rows of the record's type it
    /// keeps the one with the largest nParam not above iStreakWinCount. With rows 1, 3 and 5 and a
    /// streak of 4, tmp goes 0 to 1 to 3 and row 5 is skipped, whatever the iteration order. If no
    /// row matches, ConstString.UI_Competitor_Battle_Info is used.
    /// </summary>
    string _GetBattleInfoString(sanguoprotocol.CompetitorData rData)
    {
        string str = string.Empty;
        string strbat = ConstString.UI_Competitor_Battle_Info;
        if (rData.type == 0)
        {
            int tmp = 0;
            foreach (var p in CSVCompetitorTextInfo.Instance().m_kItems)
            {
                CSVCompetitorTextInfo.Item item = p.Value;
                // For type 0, a streak of exactly 1 takes the first row with nParam 1 and stops
                // the scan.
                if (item.nType == rData.type && item.nParam == 1 && rData.iStreakWinCount == 1)
                {
                    strbat = item.strText;
                    break;
                }
                if (item.nType == rData.type && tmp < item.nParam && item.nParam <= rData.iStreakWinCount)
                {
                    strbat = item.strText;
                    tmp = item.nParam;
                }
            }
            str = string.Format
                (
                    strbat,
                    rData.strWinName,
                    rData.strLoseName,
                    rData.iStreakWinCount,
                    rData.iPoint
                );
        }
        else
        {
            int tmp = 0;
            foreach (var p in CSVCompetitorTextInfo.Instance().m_kItems)
            {
                CSVCompetitorTextInfo.Item item = p.Value;
                if (item.nType == rData.type && tmp < item.nParam && item.nParam <= rData.iStreakWinCount)
                {
                    strbat = item.strText;
                    tmp = item.nParam;
                }
            }
            str = string.Format
                (
                    strbat,
                    rData.strWinName,
                    rData.strLoseName,
                    rData.iStreakWinCount,
                    rData.iPoint
                );
        }

        return str;
    }

    void OnBtnEmbattle(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowBuduiUI(EBattleType.EBT_PVP);
    }

    /// <summary>
    /// While results are being settled, or when the event is closed, only a notice with the
    /// season's strPrimaryTime is shown, and nothing if the season row is missing. Otherwise the
    /// panel opens in the searching state, and m_iFindTime is set to now, so UpdateTargetPanel
    /// sends the first find request once more than 5 has elapsed.
    /// </summary>
    void OnBtnFindTarget(GameObject go)
    {
        //榜单结算中
        if (Singleton<SYSCompetitor>.Instance().m_bResultShow || !Singleton<SYSCompetitor>.Instance().m_bOpen)
        {
            var item = CSVCompetitorInfo.Instance().GetItem(Singleton<SYSCompetitor>.Instance().m_iSeasonID);
            if (item != null)
                SYSInfoSystem.Instance().AddUIMessageNotice(item.strPrimaryTime);
        }
        else
        {
            m_kPanelFindTarget.SetActive(true);
            m_kPanelFindIcom.SetActive(true);
            ChangeFlag(true);
            m_kPanelFindObj.SetActive(false);
            m_iFindTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
            m_bFind = false;
        }
    }

    /// <summary>
    /// Switches the match panel to the found state using the DTI_CompetitorTarget data: opponent
    /// slots, battle level, arena level and name. The countdown in UpdateTargetPanel starts only
    /// when m_bFind is set at the end. Missing data, a missing card list or a missing arena-level
    /// row returns early and leaves m_bFind unchanged.
    /// </summary>
    private void RefreshTargetPanel()
    {
        //根据服务器传来的数据进行刷新
        m_kPanelFindTarget.SetActive(true);
        m_kPanelFindObj.SetActive(true);
        m_kPanelFindIcom.SetActive(false);
        ChangeFlag(false);

        //不显示要上阵的人
        for (int i = 0; i < ms_nMaxWJCount; ++i)
        {
            if (m_kWujiangItems[i] != null)
            {
                m_kWujiangItems[i].gameObject.SetActive(false);
                m_kLabWuJiang[i].gameObject.SetActive(false);
            }
        }

        sanguoprotocol.ArenaBattleInfo data = PlayerData.Instance().GetDataObject<sanguoprotocol.ArenaBattleInfo>(DataTypeIndex.DTI_CompetitorTarget);
        if (data == null || data.iCardID == null)
            return;

        for (int i = 0; i < data.iCardID.Count && i < ms_nMaxWJCount; ++i)
        {
            if (m_kWujiangItems[i] == null)
                continue;

            // Slots whose card id is 0 or less stay hidden. Full troop info is used when
            // kTroopInfo has an entry for the slot; otherwise the portrait is built from the id
            // alone.
            if (data.iCardID[i] > 0)
            {
                //如果是0的话，就不显示了
                m_kWujiangItems[i].gameObject.SetActive(true);
                if (data.kTroopInfo != null && data.kTroopInfo.Count > i)
                {
                    m_kHeadItems[i].SetCard(SYSCardSystem.ParseOneCardFromProto(data.kTroopInfo[i]));
                }
                else
                {
                    m_kHeadItems[i].SetId(data.iCardID[i]);
                }
                m_kHeadItems[i].gameObject.SetActive(true);
                string nLevelName = "";
                // The advance prefix is added only for ids below WarriorDef.ms_nMaxCardID and
                // levels 1 to 3. Level 2 reads ms_strAdvLevel[1], then ConstString.CardNameDot,
                // then the warrior name.
                if (data.iCardID[i] < WarriorDef.ms_nMaxCardID && data.iCardAdvLevel.Count > i && data.iCardAdvLevel[i] > 0 && data.iCardAdvLevel[i] < 4)
                {
                    nLevelName = UTF8String.ms_strAdvLevel[data.iCardAdvLevel[i] - 1];
                    nLevelName += ConstString.CardNameDot;
                }
                m_kLabWuJiang[i].text = nLevelName + CSVUtility.GetWarriorName(data.iCardID[i]);
                m_kLabWuJiang[i].gameObject.SetActive(true);
            }
            else
            {
                m_kWujiangItems[i].gameObject.SetActive(false);
            }
        }

        m_kLabTargetZhanliLevel.text = ConstString.UI_Arena_Adv_BattalLevel_Title + SYSInfoSystem.Instance().GetZhanliTitle(data.iZhanli);

        CSVArenaLevel.Item level = CSVArenaLevel.Instance().GetItem(data.iArenaLevel);
        if (level == null)
            return;
        m_kLabArenaLevel.text = ConstString.UI_Arena_Adv_Level + level.strName;

        m_iRefreshTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();

        // A blank or single-space name is replaced with a random one; Random.Range(1, 6) with int
        // arguments yields 1 to 5.
        if (data.strName != string.Empty && data.strName != " ")
        {
            m_kLabFindName.text = data.strName;
        }
        else
        {
            m_kLabFindName.text = SYSNameSystem.Instance().GetRandomName(Random.Range(1, 6));
        }

        m_bFind = true;
    }
    /// <summary>
    /// 更新匹配界面及数据
    /// </summary>
    private void UpdateTargetPanel()
    {
        //取消匹配目标
        if (Singleton<SYSCompetitor>.Instance().m_bCancelFind)
        {
            // Runs every frame. A cancel from SYSCompetitor hides the panel only while still
            // searching; if an opponent is already shown, the panel stays. The flag and m_bFind
            // are reset in both cases.
            if ( m_kPanelFindTarget && !m_kPanelFindObj.activeSelf )
                m_kPanelFindTarget.SetActive(false);
            Singleton<SYSCompetitor>.Instance().m_bCancelFind = false;
            m_bFind = false;
        }
        if (!m_kPanelFindTarget.activeSelf)
            return;
        // Searching: ReqFindTarget is sent again each time more than 5 has passed since
        // m_iFindTime, and the countdown label restarts at 5.
        if (!m_bFind)
        {
            if (Singleton<UT_TimeSystem>.Instance().GetServerTime() - m_iFindTime > 5)
            {
                Singleton<SYSCompetitor>.Instance().ReqFindTarget();
                m_iFindTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
                m_iRefreshTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
                string strText = string.Format(ConstString.ArenaCountDown, 5);
                m_kLabTimeCount.text = strText;
                m_kLabTimeCount.gameObject.SetActive(true);
            }
        }
        else
        {
            // Found: the label shows 5 minus the time elapsed since the opponent was shown, and
            // ReqDoBattle is sent once more than 5 has passed. Found at 100, the label reads 2 at
            // 103 and the battle request goes out at 106.
            int dt = (int)(Singleton<UT_TimeSystem>.Instance().GetServerTime() - m_iRefreshTime);
            string strText = string.Format(ConstString.ArenaCountDown, 5 - dt);
            m_kLabTimeCount.text = strText;
            if (Singleton<UT_TimeSystem>.Instance().GetServerTime() - m_iRefreshTime > 5)
            {
                Singleton<SYSCompetitor>.Instance().ReqDoBattle();
                m_iRefreshTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
                m_kLabTimeCount.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Cancelling is requested only while searching; with an opponent shown, the button does
    /// nothing. UpdateTargetPanel hides the panel once m_bCancelFind is set.
    /// </summary>
    void OnMatchClose(GameObject go)
    {
        if (m_kPanelFindTarget.activeSelf && !m_kPanelFindObj.activeSelf && !m_bFind)
        {
            Singleton<SYSCompetitor>.Instance().ReqCancelFindTarget();
        }
    }

    /// <summary>
    /// Return is ignored once an opponent is found, becomes a cancel request while searching, and
    /// otherwise closes the screen.
    /// </summary>
    void OnTitleReturn()
    {
        //匹配好了对手
        if (m_kPanelFindTarget.activeSelf && m_kPanelFindObj.activeSelf && m_bFind)
        {
            return;
        }

        //匹配对手中
        if (m_kPanelFindTarget.activeSelf && !m_kPanelFindObj.activeSelf && !m_bFind)
        {
            Singleton<SYSCompetitor>.Instance().ReqCancelFindTarget();
            return;
        }

        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Competitor);
    }
    void OnHelp(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Competitor);
    }
    #endregion
}
