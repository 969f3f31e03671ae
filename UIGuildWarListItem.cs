/*
 * Displays one pairing in the bracket: guild A on one side, guild B on the other, their scores and
 * a row of win or lose icons for each side. Clicking the row toggles an info panel and asks the
 * owning list to shift later rows, while the watch button requests the battle situation through
 * the list. SetData must run before any click, since both handlers read the stored pair and index.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildWarListItem : MonoBehaviour
{
    public List<UITexture> m_kTexRecordListA = new List<UITexture>();
    public List<UITexture> m_kTexRecordListB = new List<UITexture>();

    public UILabel m_kLabNameA;
    public UILabel m_kLabRankA;
    public UILabel m_kLabScoreA;
    public UILabel m_kLabNameB;
    public UILabel m_kLabRankB;
    public UILabel m_kLabScoreB;
    public UILabel m_kLabLevelA;
    public UILabel m_kLabZhanliA;
    public UILabel m_kLabMemberA;
    public UILabel m_kLabLevelB;
    public UILabel m_kLabZhanliB;
    public UILabel m_kLabMemberB;

    public UIGuildWarList m_kGuildWarList;

    public GameObject m_kInfo;

    public GameObject m_kBtnWatch;
    public UILabel m_kLabWatch;

    public GameObject m_kIcon;

    private sanguoprotocol.GuildWarPairNode m_node;

    private int m_nMyGuild = 0;

    void Start()
    {
        UIEventListener.Get(m_kBtnWatch).onClick += OnWatchFight;
    }

    private int m_nIndex = 0;
    private sanguoprotocol.GuildWarPairNode m_GuildData;

    public void SetData(sanguoprotocol.GuildWarPairNode data, int nIndex, int nMyGuildID)
    {
        m_node = data;
        // Side A shows the server before the guild name and side B the reverse, so the two names
        // mirror each other.
        m_kLabNameA.text = Singleton<SYSGuildBattleSystem>.Instance().GetServerName(data.guild_info_a.server_id) + " " + data.guild_info_a.guild_name;
        m_kLabRankA.text = data.guild_info_a.rank.ToString();
        m_kLabLevelA.text = data.guild_info_a.level.ToString();
        m_kLabZhanliA.text = data.guild_info_a.total_fighting.ToString();
        m_kLabMemberA.text = data.guild_info_a.mem_count.ToString();

        m_kLabNameB.text = data.guild_info_b.guild_name + " " + Singleton<SYSGuildBattleSystem>.Instance().GetServerName(data.guild_info_b.server_id);
        m_kLabRankB.text = data.guild_info_b.rank.ToString();
        m_kLabLevelB.text = data.guild_info_b.level.ToString();
        m_kLabZhanliB.text = data.guild_info_b.total_fighting.ToString();
        m_kLabMemberB.text = data.guild_info_b.mem_count.ToString();

        // Both scores at zero counts as not yet fought and leaves both score labels blank.
        if (data.battle_score_a == 0 && data.battle_score_b == 0)
        {
            m_kLabScoreA.text = string.Empty;
            m_kLabScoreB.text = string.Empty;
        }
        else
        {
            m_kLabScoreA.text = data.battle_score_a.ToString();
            m_kLabScoreB.text = data.battle_score_b.ToString();
        }

        m_GuildData = data;
        m_nIndex = nIndex;

        // Record icons are set only when both result lists exist; otherwise they keep whatever
        // state they had.
        if (data.rlts_a != null && data.rlts_b != null)
        {
            // Each slot shows the result with the same index: 0 loads the lose icon, any other
            // value the win icon, and slots past the end are hidden. For example, five slots with
            // results [1, 0] show win, lose, then three hidden slots.
            for (int i = 0; i < m_kTexRecordListA.Count; i++)
            {
                if (i < data.rlts_a.Count)
                {
                    if (data.rlts_a[i] == 0)
                    {
                        RenderUtility.LoadUITexture(m_kTexRecordListA[i], "UI/GuildWar/icon_lose_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                    }
                    else
                    {
                        RenderUtility.LoadUITexture(m_kTexRecordListA[i], "UI/GuildWar/icon_win_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                    }
                    m_kTexRecordListA[i].gameObject.SetActive(true);
                }
                else
                {
                    m_kTexRecordListA[i].gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < m_kTexRecordListB.Count; i++)
            {
                if (i < data.rlts_b.Count)
                {
                    if (data.rlts_b[i] == 0)
                    {
                        RenderUtility.LoadUITexture(m_kTexRecordListB[i], "UI/GuildWar/icon_lose_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                    }
                    else
                    {
                        RenderUtility.LoadUITexture(m_kTexRecordListB[i], "UI/GuildWar/icon_win_tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                    }
                    m_kTexRecordListB[i].gameObject.SetActive(true);
                }
                else
                {
                    m_kTexRecordListB[i].gameObject.SetActive(false);
                }
            }
        }

        m_nMyGuild = nMyGuildID;
        // Members of either guild get the join caption; everyone else gets the watch caption.
        if (m_nMyGuild == (int)m_GuildData.guild_info_a.guild_id || m_nMyGuild == (int)m_GuildData.guild_info_b.guild_id)
        {
            m_kLabWatch.text = ConstString.UI_GuildWar_JoinBattle;
        }
        else
        {
            m_kLabWatch.text = ConstString.UI_GuildWar_WatchBattle;
        }

        gameObject.SetActive(true);
    }

    void OnClick()
    {
        if (m_kInfo.activeSelf)
        {
            HideInfo();
        }
        else
        {
            // Expanding shifts later rows down, then shows the panel and turns the icon by 90
            // degrees; HideInfo reverses all three.
            m_kGuildWarList.ShowDetail(m_nIndex, true);
            m_kInfo.SetActive(true);
            m_kIcon.transform.Rotate(0, 0, 90);
        }
    }

    public void HideInfo()
    {
        m_kGuildWarList.ShowDetail(m_nIndex, false);
        m_kIcon.transform.Rotate(0, 0, -90);
        m_kInfo.SetActive(false);
    }

    void OnWatchFight(GameObject kGo)
    {
        // Watching is refused only when the pair has no score yet and the player belongs to
        // neither guild, so a member of either guild can go in before any score exists.
        if (m_node.battle_score_a == 0 && m_node.battle_score_b == 0 && m_nMyGuild != (int)m_GuildData.guild_info_a.guild_id &&
            m_nMyGuild != (int)m_GuildData.guild_info_b.guild_id)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_WatchNotStart);
            return;
        }
        // The request always uses guild A's id and server, whichever side the player is on.
        int nGuildId = (int)m_GuildData.guild_info_a.guild_id;
        int nServerId = (int)m_GuildData.guild_info_a.server_id;
        m_kGuildWarList.WatchGame(nServerId, nGuildId);
    }

    /// <summary>
    /// Returns true while the info panel is shown, that is, while the row is expanded;
    /// UIGuildWarList uses it to pick the rows to collapse.
    /// </summary>
    public bool GetHideInfo()
    {
        return m_kInfo.activeSelf;
    }
}
