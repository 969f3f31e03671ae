/*
 * Shows the guild war season ranking in two tabs, guilds and players. Start hides the template and
 * requests both rankings. Update calls InitUI once both rank dirty flags have moved; InitUI stores
 * both results, clones enough rows for the longer list and opens the guild tab. The tab buttons
 * slide a SpringPanel and call ShowRank with the button's index, which reuses the same rows for
 * either list and writes the player's own position under them.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildWarScoreRank : MonoBehaviour 
{
    public UIGuildWarScoreRankItem m_kItem;
    public UIGrid m_kGrid;
    public GameObject m_kBtnClose;

    public List<GameObject> m_kBtnTitleList;

    public SpringPanel m_kSpring;

    bool m_bInited = false;

    public GameObject m_kTitleGuild;
    public GameObject m_kTitleMember;

    public UILabel m_kLabMyRank;

    private List<UIGuildWarScoreRankItem> m_kItemList = new List<UIGuildWarScoreRankItem>();
    /// <summary>
    /// Both flags are read when the component is created, so the panel waits for fresh replies to
    /// the requests sent in Start.
    /// </summary>
    private int m_nGuildRankFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildAllGuildRank);
    private int m_nPlayerRankFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildPlayerRank);

    /// <summary>
    /// These start as new objects so ShowRank always has an object to read.
    /// </summary>
    private sanguoprotocol.SCGuildWarGlobalGuildRanking m_kGuildRank = new sanguoprotocol.SCGuildWarGlobalGuildRanking();
    private sanguoprotocol.SCGuildWarGlobalPlayerRanking m_kPlayerRank = new sanguoprotocol.SCGuildWarGlobalPlayerRanking();

    void Start()
    {
        m_kItem.gameObject.SetActive(false);

        Singleton<SYSGuildBattleSystem>.Instance().OnReqAllGuildList();
        Singleton<SYSGuildBattleSystem>.Instance().OnReqPlayerList();

        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
        for (int i = 0; i < m_kBtnTitleList.Count; i++)
        {
            UIEventListener.Get(m_kBtnTitleList[i]).onClick += OnChangeTitle;
        }
    }

    void Update()
    { 
        int dataflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildAllGuildRank);
        int dataflag2 = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildPlayerRank);
        // InitUI runs only when both flags differ from the stored ones; if only one reply has
        // come, the check waits for the other.
        if (dataflag != m_nGuildRankFlag && m_nPlayerRankFlag != dataflag2)
        {
            InitUI();
            m_nGuildRankFlag = dataflag;
            m_nPlayerRankFlag = dataflag2;
        }
    }

    void InitUI()
    {
        int nGuildCount = 0;

        sanguoprotocol.SCGuildWarGlobalGuildRanking data = Singleton<SYSGuildBattleSystem>.Instance().GetGuildRanking();
        if (data == null || data.GuildScores == null)
        {
            nGuildCount = 0;
        }
        else
        {
            nGuildCount = data.GuildScores.Count;
        }

        int nMemberCount = 0;
        sanguoprotocol.SCGuildWarGlobalPlayerRanking data2 = Singleton<SYSGuildBattleSystem>.Instance().GetPlayerRanking();
        if (data2 == null || data2.PlayerScores == null)
        {
            nMemberCount = 0;
        }
        else
        {
            nMemberCount = data2.PlayerScores.Count;
        }

        // Null replies are replaced with new objects, so ShowRank can read their score lists
        // without a null object.
        m_kGuildRank = data ?? new sanguoprotocol.SCGuildWarGlobalGuildRanking();
        m_kPlayerRank = data2 ?? new sanguoprotocol.SCGuildWarGlobalPlayerRanking();

        // One pool serves both tabs, so it is sized for the longer list; for example, 12 guilds
        // and 30 players give 30 rows.
        int nCount = nGuildCount > nMemberCount ? nGuildCount : nMemberCount;

        m_kItem.gameObject.SetActive(false);

        // ShowRank indexes m_kItemList by ranking position, so it must hold at least as many rows
        // as either list.
        for (int i = 0; i < nCount; i++)
        {
            GameObject kAdd = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
            UIGuildWarScoreRankItem script = kAdd.GetComponent<UIGuildWarScoreRankItem>();
            m_kItemList.Add(script);
        }

        ShowRank(0);
    }

    void ShowRank(int nType)
    {
        // Every row is hidden first, so the tab being shown starts from a blank list.
        for (int i = 0; i < m_kItemList.Count; i++)
        {
            m_kItemList[i].gameObject.SetActive(false);
        }

        m_kLabMyRank.text = string.Empty;

        if (nType == 0)
        {
            m_kTitleGuild.SetActive(true);
            m_kTitleMember.SetActive(false);
            int nGuildId = 0;
            sanguoprotocol.SCGuildBaseInfo guildData = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo();
            // With no guild info, nGuildId stays 0 and the check below never matches, so no guild
            // rank is shown.
            if (guildData != null && guildData.guild_info != null)
            {
                nGuildId = (int)guildData.guild_info.id;
            }

            if (m_kGuildRank.GuildScores != null)
            {
                for (int i = 0; i < m_kGuildRank.GuildScores.Count; i++)
                {
                    m_kItemList[i].SetGuildData(m_kGuildRank.GuildScores[i]);
                    if (nGuildId == m_kGuildRank.GuildScores[i].guild_id && nGuildId != 0)
                    {
                        // The shown rank is the list position plus one, so the third entry shows 3
                        // whatever rank value the entry holds.
                        m_kLabMyRank.text = ConstString.ArenaNowRanking + " " + (i + 1);
                    }
                }
            }
        }
        else if (nType == 1)
        {
            m_kTitleGuild.SetActive(false);
            m_kTitleMember.SetActive(true);
            uint nMyPlayerId = PlayerData.Instance().GetPlayerID();
            if (m_kPlayerRank.PlayerScores != null)
            {
                for (int i = 0; i < m_kPlayerRank.PlayerScores.Count; i++)
                {
                    m_kItemList[i].SetMemberData(m_kPlayerRank.PlayerScores[i]);
                    if (m_kPlayerRank.PlayerScores[i].player_id == nMyPlayerId)
                    {
                        m_kLabMyRank.text = ConstString.ArenaNowRanking + " " + (i + 1);
                    }
                }
            }
        }

        // No match in the chosen tab shows the out-of-rank text instead of an empty label.
        if (m_kLabMyRank.text == string.Empty)
        {
            m_kLabMyRank.text = ConstString.OutOfRank;
        }

        m_kGrid.repositionNow = true;
    }

    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    void OnChangeTitle(GameObject kGo)
    {
        for (int i = 0; i < m_kBtnTitleList.Count; i++)
        {
            if (kGo == m_kBtnTitleList[i])
            {
                // The spring target moves 200 units per tab: tab 1 sets x to -200 and tab 0 sets
                // it back to 0, and enabling the spring moves the panel there.
                m_kSpring.target.x = -(i * 200);
                m_kSpring.enabled = true;
                // The button index doubles as the tab type, 0 for guilds and 1 for players; any
                // other index shows no rows and the out-of-rank text.
                ShowRank(i);
            }
        }
    }
}
