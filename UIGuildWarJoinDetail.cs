/*
 * Shows the detail tab: a list of servers and, for the selected server, the guilds taking part.
 * Awake pre-builds fixed pools of 20 server rows and 30 guild rows from hidden templates, and
 * later code only fills, hides and moves those rows. SetData requests the join list, and Update
 * rebuilds through InitUI when the join-list dirty flag changes. InitUI then clicks the first
 * server row. SelectServer fills the guild rows for one server, and ShowDetail shifts the guild
 * rows below an expanded one.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIGuildWarJoinDetail : MonoBehaviour 
{
    private const int m_nMaxServerCount = 20;
    private const int m_nMaxGuildCount = 30;
    private const float m_fItemOffset = 230f;
    public UIGrid m_kGridServer;
    public UIGrid m_kGridGuild;
    public UIGuildWarJoinServerItem m_kServerItem;
    public UIGuildWarJoinGuildItem m_kGuildItem;
    public UILabel m_kLabNotice;
    public SpringPanel m_kSpring;

    private List<UIGuildWarJoinServerItem> m_kServerItemList = new List<UIGuildWarJoinServerItem>();
    private List<UIGuildWarJoinGuildItem> m_kGuildItemList = new List<UIGuildWarJoinGuildItem>();
    private int m_nSGuildListFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildJoinList);

    void Awake()
    {
        m_kServerItem.gameObject.SetActive(false);
        for (int i = 0; i < m_nMaxServerCount; i++)
        {
            GameObject go = NGUITools.AddChild(m_kGridServer.gameObject, m_kServerItem.gameObject);
            UIGuildWarJoinServerItem kItem = go.GetComponent<UIGuildWarJoinServerItem>();
            m_kServerItemList.Add(kItem);
        }

        m_kGuildItem.gameObject.SetActive(false);
        for (int i = 0; i < m_nMaxGuildCount; i++)
        {
            GameObject go = NGUITools.AddChild(m_kGridGuild.gameObject, m_kGuildItem.gameObject);
            UIGuildWarJoinGuildItem kItem = go.GetComponent<UIGuildWarJoinGuildItem>();
            m_kGuildItemList.Add(kItem);
        }
    }

    public void SetData()
    {
        Singleton<SYSGuildBattleSystem>.Instance().OnReqGuildWarJoinList();
    }

    void Update()
    {
        
        int nTempFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_GuildJoinList);
        if(nTempFlag!=m_nSGuildListFlag)
        {
            m_nSGuildListFlag = nTempFlag;
            InitUI();
        }
    }

    private void InitUI()
    {
        m_kServerItem.gameObject.SetActive(false);
        SCGroupServerGuilds serverData = Singleton<SYSGuildBattleSystem>.Instance().GetGuildWarJoinList();
        if (serverData == null)
            return;

        int nCount = 0;
        if (serverData.server_guilds == null)
        {
            nCount = 0;
            m_kLabNotice.gameObject.SetActive(true);
        }
        else
        {
            nCount = serverData.server_guilds.Count;
            m_kLabNotice.gameObject.SetActive(false);
        }

        // Only the first 20 servers get rows; any further entries in the reply are not shown.
        for (int i = 0; i < m_nMaxServerCount; i++)
        {
            if (i < nCount)
            {
                m_kServerItemList[i].SetData(serverData.server_guilds[i], i);
            }
            else
            {
                m_kServerItemList[i].gameObject.SetActive(false);
            }
        }
        m_kGridServer.repositionNow = true;

        m_kGuildItem.gameObject.SetActive(false);
        // All guild rows stay hidden until a server is selected.
        for (int i = 0; i < m_nMaxGuildCount; i++)
        {
            m_kGuildItemList[i].gameObject.SetActive(false);
        }
        m_kGridGuild.repositionNow = true;

        if (nCount > 0)
            m_kServerItemList[0].OnClick();
    }

    public void SelectServer(int nIndex)
    {
        for (int i = 0; i < m_kServerItemList.Count; i++)
        {
            if (i == nIndex)
            {
                m_kServerItemList[i].SetSelected(true);
            }
            else
            {
                m_kServerItemList[i].SetSelected(false);
            }
        }

        GuildWarSingleServerGuilds data = m_kServerItemList[nIndex].GetData();
        List<GuildWarGuildSimpleInfo> guildList = data.guilds;
        // More than 30 guilds returns after the selection marks are set but before any guild row
        // is touched, so the guild list keeps its previous contents.
        if (guildList.Count > m_nMaxGuildCount)
            return;

        for (int i = 0; i < m_nMaxGuildCount; i++)
        {
            // An expanded row is collapsed first, because ShowDetail may have moved the rows after
            // it.
            if (m_kGuildItemList[i].GetInfoShowFlag())
                m_kGuildItemList[i].HideInfo();

            if (i >= guildList.Count)
            {
                m_kGuildItemList[i].gameObject.SetActive(false);
            }
            else
            {
                m_kGuildItemList[i].SetData(guildList[i], i);
            }
        }

        m_kGridGuild.repositionNow = true;
        // Springs the guild list back to a y position of 0.
        m_kSpring.target.y = 0;
        m_kSpring.enabled = true;
    }

    public void ShowDetail(int nIndex,bool flag)
    {
        // Opening (flag true) moves each active row after nIndex down by 230, and closing moves it
        // back up; for nIndex 2, only rows 3 onward move.
        float fValue = flag?m_fItemOffset:-m_fItemOffset;
        for(int i=0;i<m_kGuildItemList.Count;i++)
        {
            if (i <= nIndex)
                continue;
            if (m_kGuildItemList[i].gameObject.activeSelf==false)
                continue;
            m_kGuildItemList[i].transform.localPosition -= new Vector3(0, fValue, 0);
        }

    }
}
