/*
 * Shows one server tab in the join view. SetData stores that server's guild list and shows the
 * server name looked up by server_id. A click passes the stored index to the detail panel's
 * SelectServer, and the panel can toggle the highlight with SetSelected or read the guild list
 * back with GetData.
 */
using UnityEngine;

public class UIGuildWarJoinServerItem : MonoBehaviour
{
    public UILabel m_kLabName;

    public GameObject m_kSelected;

    public UIGuildWarJoinDetail m_kPanelDetail;

    private int m_nIndex = 0;
    private sanguoprotocol.GuildWarSingleServerGuilds m_Guilddata;
    public void SetData(sanguoprotocol.GuildWarSingleServerGuilds data, int nIndex)
    {
        m_Guilddata = data;
        m_nIndex = nIndex;

        m_kLabName.text = Singleton<SYSGuildBattleSystem>.Instance().GetServerName(m_Guilddata.server_id);

        gameObject.SetActive(true);
    }

    public void OnClick()
    {
        m_kPanelDetail.SelectServer(m_nIndex);
    }

    public void SetSelected(bool flag)
    {
        m_kSelected.SetActive(flag);
    }

    public sanguoprotocol.GuildWarSingleServerGuilds GetData()
    {
        return m_Guilddata;
    }
}
