using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The game servers the player can choose from (the server table CSVServerList; server 1 alone
/// when the table is empty), and the chosen one. Every server is reached at the Player's
/// "server" setting ("127.0.0.1:port"). The servers' states, the default server and whether the
/// servers are on the LAN come from the channel's server list address when it has one, as JSON:
/// {"default":"1","lan":false,"state":{"1":0}}.
/// </summary>
public class SYSServerSystem : Singleton<SYSServerSystem>
{
    public bool BeConnectLan = false;
    public string DefaultServerId = "1";

    private List<ConnectInfo> m_kConnectList = new List<ConnectInfo>();
    private Dictionary<string, string> m_kServerName = new Dictionary<string, string>();
    private Dictionary<string, int> m_kServerState = new Dictionary<string, int>();
    private ConnectInfo m_kSelectConnectInfo = null;
    private string m_strIP = "127.0.0.1";
    private int m_iPort = 0;

    public void Init()
    {
        string strServer;
        if (EngineHost.Settings.TryGetValue("server", out strServer))
        {
            string[] kParts = strServer.Split(':');
            m_strIP = kParts[0];
            m_iPort = int.Parse(kParts[1]);
        }

        foreach (CSVServerList.Item kItem in CSVServerList.Instance().m_kItems.Values)
        {
            AddServer(kItem.id, kItem.strName);
        }
        if (m_kConnectList.Count == 0)
        {
            AddServer(1, "1");
        }
        SelectDefault();

        string strUrl = Singleton<SdkInterface>.Instance().Data.ServerListUrl;
        if (!string.IsNullOrEmpty(strUrl))
        {
            Game.Instance().StartCoroutine(DownloadServerList(strUrl));
        }
    }

    private void AddServer(int iServerID, string strName)
    {
        ConnectInfo kInfo = new ConnectInfo();
        kInfo.m_iGameServerID = iServerID;
        kInfo.m_strConnectName = strName;
        kInfo.m_strIP = m_strIP;
        kInfo.m_iPort = m_iPort;
        m_kConnectList.Add(kInfo);
        m_kServerName[iServerID.ToString()] = strName;
        m_kServerState[iServerID.ToString()] = (int)ServiceState.Good;
    }

    private IEnumerator DownloadServerList(string strUrl)
    {
        WWW www = new WWW(strUrl);
        yield return www;
        if (www.error != null || string.IsNullOrEmpty(www.text))
        {
            Debug.LogError("server list " + strUrl + " failed: " + www.error);
            yield break;
        }

        JsonData kList = JsonMapper.ToObject(www.text);
        DefaultServerId = (string)kList["default"];
        BeConnectLan = (bool)kList["lan"];
        foreach (string strServerID in kList["state"].Keys)
        {
            m_kServerState[strServerID] = (int)kList["state"][strServerID];
        }
        SelectDefault();
    }

    private void SelectDefault()
    {
        m_kSelectConnectInfo = m_kConnectList[m_kConnectList.Count - 1];
        SetSelectConnectInfo(DefaultServerId);
    }

    public List<ConnectInfo> GetNewConnectList()
    {
        return m_kConnectList;
    }

    /// <summary>
    /// Server names keyed by the server id as a string, in list order.
    /// </summary>
    public Dictionary<string, string> GetServerName()
    {
        return m_kServerName;
    }

    public string GetServerNameByID(int iServerID)
    {
        string strName;
        if (m_kServerName.TryGetValue(iServerID.ToString(), out strName))
        {
            return strName;
        }
        return string.Empty;
    }

    /// <summary>
    /// Server states (ServiceState) keyed by the server id as a string.
    /// </summary>
    public Dictionary<string, int> GetServerState()
    {
        return m_kServerState;
    }

    public ConnectInfo GetSelectConnectInfo()
    {
        return m_kSelectConnectInfo;
    }

    public void SetSelectConnectInfo(int iIndex)
    {
        if (iIndex < 0 || iIndex >= m_kConnectList.Count)
        {
            return;
        }
        m_kSelectConnectInfo = m_kConnectList[iIndex];
    }

    public void SetSelectConnectInfo(string strServerID)
    {
        for (int i = 0; i < m_kConnectList.Count; i++)
        {
            if (m_kConnectList[i].m_iGameServerID.ToString() == strServerID)
            {
                m_kSelectConnectInfo = m_kConnectList[i];
                return;
            }
        }
    }
}
