/*
 * Shows one guild row in the guild war join list and can expand it to show that guild's leader.
 * SetData fills the labels from a guild summary and remembers the row index and guild id. A click
 * either collapses the row or asks the guild battle system for leader info. The reply is noticed
 * in Update through the leader-info dirty flag. Only the row whose guild id matches the system's
 * selected guild then calls SetLeaderData, which fills in the leader, rotates the arrow icon and
 * calls the detail panel with this index.
 */
using UnityEngine;

public class UIGuildWarJoinGuildItem : MonoBehaviour
{
    public static int m_nSelectedIndex;

    private sanguoprotocol.GuildWarGuildSimpleInfo m_InfoData;

    public UIGuildWarJoinDetail m_kPanelDetail;

    public UILabel m_kLabName;
    public UILabel m_kLabRank;
    public UILabel m_kLabLevel;
    public UILabel m_kLabMember;
    public UILabel m_kLabZhanli;
    public UILabel m_kLabLeader;

    public UITexture m_kTexHead;

    public GameObject m_kInfo;

    public UISprite m_kSprZhanliIcon;
    public UISprite m_kSprNumIcon;

    public GameObject m_kIcon;

    private int m_nIndex = 0;

    private int m_nGuildId = 0;

    /// <summary>
    /// Read when the component is created, so only leader-info changes after that point make Update
    /// react.
    /// </summary>
    private int m_nLeaderFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildLeaderInfo);

    public void SetData(sanguoprotocol.GuildWarGuildSimpleInfo data, int nIndex)
    {
        m_InfoData = data;
        m_nIndex = nIndex;

        m_kLabName.text = m_InfoData.guild_name;
        // A backup_flag of 1 appends the backup suffix to the name; any other value leaves the
        // plain name.
        if (m_InfoData.backup_flag == 1)
        {
            m_kLabName.text += ConstString.UI_GuildWar_BackUp;
        }

        // The bracketed hex tag and "[-]" are NGUI color markup, so only the caption is colored
        // and the value after it keeps the label's own color.
        m_kLabRank.text = "[fedc6f]" + ConstString.UI_Guild_Rank + ": [-]" + m_InfoData.rank;
        m_kLabLevel.text = "[fedc6f]" + ConstString.UI_Guild_Level + ": [-]" + m_InfoData.level; ;
        m_kLabMember.text = "[fedc6f]" + ConstString.UI_Guild_Member + ": [-]" + m_InfoData.mem_count;

        m_kLabZhanli.text = "[fedc6f]" + ConstString.UI_Guild_Zhanli + ": [-]" + m_InfoData.total_fighting;

        // Kept as an int so Update can compare it with the selected guild id without reading
        // m_InfoData.
        m_nGuildId = (int)data.guild_id;

        gameObject.SetActive(true);
    }

    private void SetLeaderData(sanguoprotocol.SCGlobalGuildInfo data)
    {
        m_kLabLeader.text = ConstString.UI_GuildWar_Leader + data.master_name;

        int nHead = (int)data.avatar_id;
        string strHead = SYSInfoSystem.Instance().GetHeadSprite(nHead);
        RenderUtility.LoadUITexture(m_kTexHead, "Players/" + strHead, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        int nLevel = SYSInfoSystem.Instance().GetZhanliLevel((int)data.master_fighting);
        m_kSprZhanliIcon.spriteName = GetTileSprText(nLevel);
        m_kSprNumIcon.spriteName = GetTileLevelSprText(nLevel);

        // The 90 degree turn here and the -90 turn in HideInfo are meant to pair up; each
        // SetLeaderData without a HideInfo between adds another quarter turn.
        m_kIcon.transform.Rotate(0, 0, 90);

        m_kPanelDetail.ShowDetail(m_nIndex, true);
        m_kInfo.gameObject.SetActive(true);
    }

    public void HideInfo()
    {
        m_kPanelDetail.ShowDetail(m_nIndex, false);

        m_kIcon.transform.Rotate(0, 0, -90);

        m_kInfo.SetActive(false);
    }

    public bool GetInfoShowFlag()
    {
        return m_kInfo.activeSelf;
    }

    void OnClick()
    {
        // The info panel's active state is the only record of whether this row is expanded.
        if (m_kInfo.activeSelf)
        {
            HideInfo();
        }
        else
        {
            // Expansion waits for the server reply; nothing changes on screen until Update sees
            // the leader-info flag move.
            Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildLeaderInfo((int)m_InfoData.guild_id);
        }
    }

    void Update()
    {
        int dataflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildLeaderInfo);
        if (dataflag != m_nLeaderFlag)
        {
            if (m_nGuildId == Singleton<SYSGuildBattleSystem>.Instance().GetSelectGuildId())
            {
                sanguoprotocol.SCGlobalGuildInfo data = Singleton<SYSGuildBattleSystem>.Instance().GetLeaderInfo();
                // Returning before the flag is stored leaves it stale, so the check repeats each
                // frame until leader info is available.
                if (data == null)
                {
                    return;
                }
                SetLeaderData(data);
            }
            // Rows whose guild is not the selected one still store the new flag, so they ignore
            // this change.
            m_nLeaderFlag = dataflag;
        }
    }

    /// <summary>
    /// Both sprite helpers take the level from SYSInfoSystem.GetZhanliLevel; this one yields the
    /// title sprite and GetTileLevelSprText the number sprite.
    /// </summary>
    string GetTileSprText(int iLevel)
    {
        string strText = string.Empty;
        CSVZhanliLevel.Instance().GetTitleText(iLevel, out strText);
        return strText;
    }

    string GetTileLevelSprText(int iLevel)
    {
        string strText = string.Empty;
        CSVZhanliLevel.Instance().GetTitleNumber(iLevel, out strText);
        return strText;
    }
}
