/*
 * Renders one guild member row in the member panel and reports clicks on it back to that panel.
 * SetParam fills the labels from a member record, remembers the member's uid and activates the
 * row. OnClick clears the other rows' check marks through the panel, passes this member's id and
 * name to it, and checks this row.
 */
using UnityEngine;
using sanguoprotocol;
using System;

public class UIGuildMemberItem : MonoBehaviour
{
    public UIGuildMember m_kMemberPanel;
    public UISprite m_kChecked;
    public UILabel m_kLabPost;
    public UILabel m_kLabName;
    public UILabel m_kZhanli;
    public UILabel m_kContribution;    
    public UILabel m_kLastLoginTime;

    private int nPlayerID;
       
    public UIGuildMemberItem()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public void SetParam(sanguoprotocol.GuildMemberInfo kInfo)
    {
        m_kLabPost.text = Singleton<SYSGuild>.Instance().GetPostName((int)kInfo.title);
        // Titles 1 and 2 wrap the post name in NGUI color markup; other titles stay plain.
        if (kInfo.title == 1u)
        {
            m_kLabPost.text = "[FFD633]" + m_kLabPost.text + "[-]";
        }
        else if (kInfo.title == 2u)
        {
            m_kLabPost.text = "[FF3333]" + m_kLabPost.text + "[-]";
        }
        m_kLabName.text = kInfo.name;

        int nZhanliLevel = SYSInfoSystem.Instance().GetZhanliLevel((int)kInfo.fighting);
        m_kZhanli.text = SYSInfoSystem.Instance().GetZhanliLevelTitle(nZhanliLevel);

        m_kContribution.text = kInfo.total_contribution.ToString();

        // A last-online time of 0 shows the online label. Any other value is converted and shown
        // as year/month/day, without zero padding.
        if (kInfo.last_online_time == 0)
        {
            m_kLastLoginTime.text = ConstString.UI_GuildMemberOnline;
        }
        else
        {
            DateTime kTime = UT_TimeSystem.CTimeToDate(kInfo.last_online_time);
            string strTime = (kTime.Year) + "/" + (kTime.Month) + "/" + (kTime.Day);
            m_kLastLoginTime.text = strTime;
        }
      
        // Saves the uid so OnClick can pass it to the panel.
        nPlayerID = (int)kInfo.uid;        
        
        gameObject.SetActive(true);
    }

    public void OnClick()
    {
        // Unchecks all rows before checking this one, so only one row is checked at a time.
        m_kMemberPanel.DisableAllItem();
        m_kMemberPanel.SetPlayerID(nPlayerID);
        m_kMemberPanel.SetPlayerName(m_kLabName.text);
        SetState(true);
    }

    public void SetState(bool flag)
    {
        if (flag)
        {
            m_kChecked.gameObject.SetActive(true);
        }
        else
        {
            m_kChecked.gameObject.SetActive(false);
        }
    }
}
