/*
 * Runs the guild war bracket screen. Start wires the buttons and requests the pair list. Update
 * polls two dirty flags: it rebuilds rows through InitUI when the guild list changes, and swaps
 * the main list for the start panel when a battle situation arrives. InitUI builds one
 * UIGuildWarListItem per pair of the first bracket group, and if the player's guild is in one of
 * them it requests that battle at once; otherwise the main list is shown. Rows call back into
 * ShowDetail to shift later rows, and WatchGame is the shared entry for requesting a battle
 * situation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class UIGuildWarList : MonoBehaviour 
{
    /// <summary>
    /// Vertical distance, in local units, that rows below an expanded row move.
    /// </summary>
    private const float m_fItemOffset = 160;
    public UIGrid m_kGrid;
    public UIGuildWarListItem m_kItem;

    public GameObject m_kBtnReward;
    public GameObject m_kBtnScore;
    public GameObject m_kBtnBattle;

    public GameObject m_kAnchor;

    public UIGuildWarScoreRank m_kPanelRank;
    public UIGuildWarStart m_kPanelStart;

    public UITexture m_kTexRound;
    public UILabel m_kLabTime;

    public GameObject m_kRewardPanel;
    public GameObject m_kBtnCloseReward;

    public GameObject m_kPanelMainList;

    public GameObject m_kBtnClose;

    public UITexture m_kTexReward;

    public GameObject m_kBtnHelp;

    /// <summary>
    /// Set from the texture's m_bLoaded after a successful load, so Awake loads only when no
    /// earlier load completed.
    /// </summary>
    private bool bIsTexLoad = false;

    private sanguoprotocol.SCGuildWarPairInfo m_GuildWarPairInfo;

    private List<UIGuildWarListItem> m_kItemList = new List<UIGuildWarListItem>();

    private int m_nRoundNum = 0;

    private int m_nMyGuildId = 0;
    private int m_nMyServerId = 0;

    /// <summary>
    /// Both flags are read when the component is created, and Update compares against them, so only
    /// data changes after creation trigger work.
    /// </summary>
    private int m_nSGuildListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfoList);

    private int m_nSituationFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarSituation);

    private bool m_nPlayerJoinFlag = false;

    void Awake()
    {
        if (!bIsTexLoad)
        {
            bool bIsSuccess = RenderUtility.LoadUITexture(m_kTexReward, System.IO.Path.Combine("UI/Activity", "Bg_GuildWarReward_tex"), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UI/Activity/DescAllT_Tex");
            m_kTexReward.MakePixelPerfect();
            if (bIsSuccess)
            {
                m_kTexReward.MarkAsChanged();
                bIsTexLoad = m_kTexReward.m_bLoaded;
            }
        }
    }

    void Start()
    {
        // Stays hidden until InitUI finds the player's guild in a pair.
        m_kBtnBattle.SetActive(false);

        UIEventListener.Get(m_kBtnScore).onClick += OnShowRank;
        UIEventListener.Get(m_kBtnBattle).onClick += OnMyBattle;
        UIEventListener.Get(m_kBtnReward).onClick += OnShowReward;
        // The open and close buttons share OnShowReward, which tells them apart by the sender.
        UIEventListener.Get(m_kBtnCloseReward).onClick += OnShowReward;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;

        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarList();
    }

    public void ShowDetail(int nIndex, bool flag)
    {
        // Example: expanding row 2 with flag true gives fOffset 160, so active rows 3 and up move
        // down 160; collapsing with false moves them back up 160.
        float fOffset = flag ? m_fItemOffset : -m_fItemOffset;
        
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            // Only active rows after nIndex move; hidden rows and rows above keep their place.
            if (i > nIndex && m_kItemList[i].gameObject.activeSelf)
            {
                m_kItemList[i].transform.localPosition -= new Vector3(0, fOffset, 0);
            }
        }
    }

    void OnMyBattle(GameObject kGo)
    {
        // Zero means InitUI found the player's guild in no pair, so there is no battle to request.
        if (m_nMyGuildId == 0 || m_nMyServerId == 0)
        {
            return;
        }

        WatchGame(m_nMyServerId, m_nMyGuildId);
    }

    void OnShowReward(GameObject kGo)
    {
        if (kGo == m_kBtnReward)
        {
            m_kRewardPanel.SetActive(true);
        }
        else
        {
            m_kRewardPanel.SetActive(false);
        }
    }

    void InitUI()
    {
        sanguoprotocol.SCGuildWarPairInfo data = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarPariInfo();
        if (data != null)
        {
            m_GuildWarPairInfo = data;

            m_nMyGuildId = (int)m_GuildWarPairInfo.guild_id;

            // The template item stays hidden; rows are cloned from it under the grid.
            m_kItem.gameObject.SetActive(false);

            // An empty or missing pair list returns before the time label and round texture are
            // updated.
            if (m_GuildWarPairInfo.pairs == null || m_GuildWarPairInfo.pairs.Count < 1)
            {
                return;
            }

            // Only the first group in pairs is listed, and its pair count decides how many rows
            // are built.
            m_nRoundNum = (int)m_GuildWarPairInfo.season_info.round_idx;
            int pairCount = 0;
            if (m_GuildWarPairInfo.pairs[0].pairs != null)
            {
                pairCount = m_GuildWarPairInfo.pairs[0].pairs.Count;
            }
            for (int i = 0; i < pairCount; i++)
            {
                // Each pair gets a fresh clone, and its position in m_kItemList matches the index
                // passed to SetData, which ShowDetail relies on.
                GameObject kAdd = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
                UIGuildWarListItem script = kAdd.GetComponent<UIGuildWarListItem>();
                m_kItemList.Add(script);
                script.SetData(m_GuildWarPairInfo.pairs[0].pairs[i], i, m_nMyGuildId);

                // Side A is checked before side B; the matching side's server id is kept for
                // OnMyBattle.
                if (m_nMyGuildId == m_GuildWarPairInfo.pairs[0].pairs[i].guild_info_a.guild_id)
                {
                    m_nPlayerJoinFlag = true;
                    m_nMyServerId = (int)m_GuildWarPairInfo.pairs[0].pairs[i].guild_info_a.server_id;
                    m_kBtnBattle.SetActive(true);
                }
                else if (m_nMyGuildId == m_GuildWarPairInfo.pairs[0].pairs[i].guild_info_b.guild_id)
                {
                    m_nPlayerJoinFlag = true;
                    m_nMyServerId = (int)m_GuildWarPairInfo.pairs[0].pairs[i].guild_info_b.server_id;
                    m_kBtnBattle.SetActive(true);
                }
            }

            // A joining player is taken straight to their own battle: WatchGame sends the request,
            // and Update swaps panels when the situation flag changes.
            if (m_nMyGuildId != 0 && m_nMyServerId != 0)
            {
                WatchGame(m_nMyServerId, m_nMyGuildId);
            }
            else
            {
                ShowMainList();
            }
        }

        string strText = string.Empty;
        Singleton<SYSGuildBattleSystem>.Instance().GetTextInfo(EGWTextType.EGWTT_Round,
            UT_TimeSystem.CTimeToDate(Singleton<UT_TimeSystem>.Instance().GetServerTime()), m_nRoundNum, out strText);
        m_kLabTime.text = strText;

        // Round numbers below 1 replace the round text with the not-started message and skip the
        // round texture.
        if (m_nRoundNum < 1)
        {
            m_kLabTime.text = ConstString.UI_GuildWar_WatchNotStart;
            return;
        }

        // The texture name for this round comes from SYSGuildBattleSystem and is loaded from
        // UI/GuildWar.
        string strRound = Singleton<SYSGuildBattleSystem>.Instance().GetRoundTex(m_nRoundNum);
        RenderUtility.LoadUITexture(m_kTexRound, "UI/GuildWar/" + strRound, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

    void Update()
    {
        int nDataFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildInfoList);
        if (m_nSGuildListFlag != nDataFlag)
        {
            // InitUI runs before the flag is stored, so one rebuild happens per change.
            InitUI();
            m_nSGuildListFlag = nDataFlag;
        }

        int nDataFlag2 = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildWarSituation);
        if (m_nSituationFlag != nDataFlag2)
        {
            sanguoprotocol.SCGuildWarPairInfo data = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarSituation();
            if (data == null)
            {
                // Returning before storing the flag makes the check repeat each frame until
                // situation data exists.
                return;
            }
            // The start panel replaces the main list, score rank and reward panels; ShowMainList
            // switches back.
            m_kPanelMainList.SetActive(false);
            m_kPanelRank.gameObject.SetActive(false);
            m_kRewardPanel.gameObject.SetActive(false);
            m_kPanelStart.SetData(data);
            m_nSituationFlag = nDataFlag2;
        }
    }

    void OnClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Guild_War_Compition);
    }

    void OnShowRank(GameObject kGo)
    {
        m_kPanelRank.gameObject.SetActive(true);
    }

    public void WatchGame(int nServerId, int nGuildId)
    {
        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarSituation(nServerId, nGuildId);
    }

    public void ShowMainList()
    {
        m_kPanelStart.gameObject.SetActive(false);
        m_kPanelMainList.SetActive(true);
        // The panels are switched before this check, so an empty list still shows the main panel.
        if (m_kItemList == null || m_kItemList.Count < 1)
        {
            return;
        }
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            // Only expanded rows are collapsed, so each HideInfo undoes exactly one ShowDetail
            // shift and one icon rotation.
            if (m_kItemList[i].GetHideInfo())
            {
                m_kItemList[i].HideInfo();
            }
        }
    }

    void OnHelp(GameObject kGo)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_GuildWarRole);
    }
}
