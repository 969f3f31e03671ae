/*
 * Runs the login screen's server picker. SetDefaultServer loads server names and states from
 * SYSServerSystem, fills the newest-server tile and picks the server shown in the three selection
 * labels. InitUI reads m_ServerList, so it needs SetDefaultServer to have filled it first; with
 * the list still empty it shows no areas. InitUI splits the servers into areas of ten and opens
 * the last area. RefreshServerList writes one area's servers into a single pool of ten reused
 * tiles. Selecting a server through SetSelectItem also starts closing the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UIServerList : MonoBehaviour
{
    public UILoginReciever m_kLogin;
    public UILabel m_kLabelSelectPlat;
    public UILabel m_kLabelSelectPartion;
    public UILabel m_kLabelSelectState;

    public GameObject m_kBtnSelect;

    public GameObject m_kServerPanel;
    /// <summary>
    /// Maps server ID to a state number and is read only through _GetServerState.
    /// </summary>
    private Dictionary<string, int> m_dServerState;

    /// <summary>
    /// The order of the keys in m_ServerList decides area membership and which server counts as
    /// newest.
    /// </summary>
    List<UIServerListItem> m_kItemServerList = new List<UIServerListItem>();
    /// <summary>
    /// Maps server ID to display name; SetDefaultServer replaces the whole map, and both
    /// kServerIdList and the area count come from it.
    /// </summary>
    Dictionary<string, string> m_ServerList = new Dictionary<string, string>();

	private int m_nSDKType;
	private string m_strSDKUid;

	private string m_PlatServerName = string.Empty;

	/// <summary>
	/// Keys are server IDs where the player has a character; RefreshServerList gives those tiles
	/// flag 2, and a null map gives no tile that flag.
	/// </summary>
	public Dictionary<string,string> m_charInfo = new Dictionary<string,string>();
    #region 新服务器列表相关的成员
    //区item
    public GameObject m_kAreaItem;
    public UIGrid m_kAreaGrid;
    public GameObject m_kCloseCollider;
    //服item
    public GameObject m_kServerItem;
    public GameObject m_kServerGrid;
    /// <summary>
    /// Separate tile that shows the last ID in kServerIdList with flag 1.
    /// </summary>
    public UIServerItem kNewServerObj;

    private List<int> kAreaList = new List<int>();//区数字列表
    private List<UIServerAreaItem> kAreaItemList = new List<UIServerAreaItem>();//左侧list
    private List<UnityEngine.GameObject> kLeftServerList = new List<GameObject>();
    private List<UIServerItem> kServerList = new List<UIServerItem>();
    private List<string> kServerIdList = new List<string>();
    #endregion
    /// <summary>
    /// Cleared by the first InitUI, so the pool of server tiles is built only once.
    /// </summary>
    bool IsInit = true;
    #region 函数

    #region MonoBehaviour类

    void Start()
    {
        UIEventListener.Get(m_kCloseCollider).onClick += OnClose;
        UIEventListener.Get(m_kBtnSelect).onClick += OnShowServerList;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // Each pooled tile is unchecked every time this object is enabled again.
        for (int i = 0; i < kServerList.Count; ++i)
        {
            kServerList[i].CancelChecked();
        }
    }

    #endregion



    // 选择项
    public void SetSelectItem(string strServerID)
    {
        // Selecting always starts closing the panel, so CloseUI runs half a second later and shows
        // the login server button again.
        OnClose(null);
        // An ID missing from m_ServerList leaves the three labels as they were.
        if (m_ServerList.ContainsKey(strServerID))
        {
            m_kLabelSelectPlat.text = m_PlatServerName;
            m_kLabelSelectPartion.text = m_ServerList[strServerID];
            int nState = _GetServerState(strServerID);
            m_kLabelSelectState.text = UTF8String.GetNetState(nState);
        }
    }

    public void OnShowServerList(GameObject go)
    {
        // The panel is activated before its animation replays forwards, so it is visible while the
        // animation plays.
        m_kServerPanel.SetActive(true);
        ResourceMgr.ReplayAnimatioinForwards(m_kServerPanel, 1f);
    }

    /// <summary>
    /// Returns 0 when there is no state map, and -1 when the server is missing from the map.
    /// </summary>
    private int _GetServerState(string strServerId)
    {
        int nState = -1;
        if (m_dServerState == null)
        {
            return 0;
        }
        // TryGetValue writes the default int 0 to nState when the key is absent, so the starting
        // -1 is overwritten and a server missing from the map also returns 0.
        m_dServerState.TryGetValue(strServerId, out nState);
        return nState;
    }

    /// <summary>
    /// 存服务器角色信息
    /// </summary>
    public void InitCharInfo(Dictionary<string, string> charInfo)
    {
        m_charInfo = charInfo;
    }

    // 默认服务器
    public void SetDefaultServer()
    {
		CSVChannelName.Item kItem = CSVChannelName.Instance().GetItem((int)Singleton<SdkInterface>.Instance().Data.SdkType);
		if (kItem != null)
		{
			m_PlatServerName = kItem.sName;
		}
		m_nSDKType = (int)Singleton<SdkInterface>.Instance().Data.SdkType;
		m_strSDKUid = Singleton<SdkInterface>.Instance().Data.SdkUId;
       
        // Both maps are replaced before the ID list is rebuilt, since every later step reads them.
        m_ServerList = SYSServerSystem.Instance().GetServerName();
        m_dServerState = SYSServerSystem.Instance().GetServerState();

        kServerIdList.Clear();
        foreach (var item in m_ServerList)
        {
            // kServerIdList is rebuilt here in the order of m_ServerList.
            if (!kServerIdList.Contains(item.Key))
            {
                kServerIdList.Add(item.Key);
            }
        }
        string name = string.Empty;
        //最新服务器是list中最后一个
        if (kServerIdList.Count > 0)
        {
            // Flag 1 is the same value RefreshServerList gives the last server when the player has
            // no character there.
            kNewServerObj.SetServerId(kServerIdList[kServerIdList.Count - 1], 1);
            m_ServerList.TryGetValue(kServerIdList[kServerIdList.Count - 1], out name);
            int nState = _GetServerState(kServerIdList[kServerIdList.Count - 1]);
            kNewServerObj.SetServerInfo(m_PlatServerName, name, nState);
        }

        
        // The stored selection is tried first, then the default ID, then each listed ID in turn.
        string strServerIDSelect = SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID.ToString();
        
        if(m_ServerList.ContainsKey(strServerIDSelect))
        {
            // 找到之前选择的服务器
            SetSelectItem(strServerIDSelect);
        }
        else
        {
            // 找到默认选择的服务器
            string strServerIDDefault = SYSServerSystem.Instance().DefaultServerId;
            if(m_ServerList.ContainsKey(strServerIDDefault))
            {
                SYSServerSystem.Instance().SetSelectConnectInfo(strServerIDDefault);
                SetSelectItem(strServerIDDefault);
            }
            else
            {
                // 找不到默认服务器 依次设置列表中的服 最后一个生效
                foreach (var item in m_ServerList)
                {
                    // Each pass overwrites the stored selection. Example: with servers A, B and C
                    // and no match, A and then B are selected and replaced, and C stays selected
                    // and shown.
                    SYSServerSystem.Instance().SetSelectConnectInfo(item.Key);
                    SetSelectItem(item.Key);
                }
            }
        }
    }

    public void InitUI()
    {
        #region 新服务器列表

        // The pool of maxServerEachArea tiles is built only once; later calls reuse it.
        if(IsInit)
        {
            IsInit = false;
            // Exactly one page of tiles is created, and every area reuses the same ten.
            for (var i = 0; i < maxServerEachArea; i++)
            {
                GameObject kObj = NGUITools.AddChild(m_kServerGrid.gameObject, m_kServerItem);
                kServerList.Add(kObj.GetComponent<UIServerItem>());
                kObj.SetActive(false);
            }
        }
        // Rebuilt again so the pages follow the current m_ServerList even if the map changed after
        // SetDefaultServer.
        kServerIdList.Clear();
        foreach (var item in m_ServerList)
        {
            if (!kServerIdList.Contains(item.Key))
            {
                kServerIdList.Add(item.Key);
            }
        }
        
        m_kServerGrid.GetComponent<UIGrid>().repositionNow = true;
        // The template tile is hidden after cloning, so only the pooled copies show in the grid.
        m_kServerItem.SetActive(false);
        //加载left区列表
        int nCount = 0;
        // Rounds up. Example: 25 servers make 3 areas and 30 servers make 3.
        if (m_ServerList.Count % maxServerEachArea != 0)
        {
            nCount = m_ServerList.Count / maxServerEachArea + 1;
        }
        else
        {
            nCount = m_ServerList.Count / maxServerEachArea;
        }
        string strPlatName;
        CSVChannelName.Item kItem = CSVChannelName.Instance().GetItem((int)Singleton<SdkInterface>.Instance().Data.SdkType);
        if (kItem == null)
        {
            strPlatName = string.Empty;
        }
        else
        {
            strPlatName = kItem.sName;
        }

        // Extra area items from a longer earlier list are hidden instead of destroyed.
        for (var j = 0; j < kLeftServerList.Count; j++)
        {
            kLeftServerList[j].SetActive(j < nCount);
        }
        for (var j = kLeftServerList.Count; j < nCount; j++)
        {
            kLeftServerList.Add(NGUITools.AddChild(m_kAreaGrid.gameObject, m_kAreaItem));
            kLeftServerList[j].SetActive(true);
        }

        for (var i = 0; i < nCount; i++)
        {
            // An area item without UIServerAreaItem is logged and skipped, so it gets no data and
            // is not opened even when it is the last one.
            var area = kLeftServerList[i].GetComponent<UIServerAreaItem>();
            if (area == null)
            {
                Debug.LogError("Get Component Error");
                continue;
            }
            // Passes the 1-based area number and the total server count, which the area uses with
            // the start index that RefreshServerList computes.
            area.SetData(strPlatName, i + 1, kServerIdList.Count);
            // Items are added on every call, so repeated calls can leave duplicates in
            // kAreaItemList.
            kAreaItemList.Add(area);
            //最后一个服信息最新，设为默认选择。
            if (i == nCount - 1)
            {
                // The last area is opened by default because the newest server is listed last.
                area.OnClick();
            }
        }

        m_kAreaGrid.repositionNow = true;
        m_kAreaItem.SetActive(false);
        #endregion
    }
    
    private void OnClose(GameObject kGo)
    {        
        // CloseUI runs after half a second while the panel animates backwards.
        Invoke("CloseUI", 0.5f);
        ResourceMgr.ReplayAnimatioinBackwards(m_kServerPanel, 1.5f);
    }
    public void CloseUI()
    {
        m_kServerPanel.SetActive(false);
        // Shows the login server button again once the panel has been deactivated.
        m_kLogin.ShowBtnServer(true);
    }

    
    #endregion

    #region 新服务器列表相关函数
    /// <summary>
    /// Used for the pool size, the area count and the page loop in RefreshServerList.
    /// </summary>
    private const int maxServerEachArea = 10;
    /// <summary>
    /// 每selectArea刷新buffer中对应该区的server信息
    /// </summary>
    /// <param name="nId"></param>
    public void RefreshServerList(int nId)
    {
        // The starting index must match UIServerAreaItem.SetData. Tiles past the end of the list
        // are hidden.
        var tmpIndex = (nId - 1) * 10;
        // Example: nId 3 with 25 servers starts at index 20. Tiles 0 to 4 get servers 20 to 24,
        // and tiles 5 to 9 are hidden.
        var tmp = tmpIndex;
        for (var i = 0; i < maxServerEachArea; i++)
        {
            string name = string.Empty;
            if (tmp < kServerIdList.Count)
            {                
                m_ServerList.TryGetValue(kServerIdList[tmp], out name);
                int nState = _GetServerState(kServerIdList[tmp]);
                kServerList[i].SetServerInfo(m_PlatServerName, name, nState);
                kServerList[i].OnPress(false);
                // Only the last server overall gets the "new" flag. A server where the player has
                // a character takes the "role" flag instead.
                if (tmp < kServerIdList.Count - 1)
                {
                    if (m_charInfo != null && m_charInfo.ContainsKey(kServerIdList[tmp]))
                    {
                        kServerList[i].SetServerId(kServerIdList[tmp], 2);
                    }
                    else
                    {
                        kServerList[i].SetServerId(kServerIdList[tmp], 0);
                    }
                }
                else
                {
                    // In the example server 24 is the last one overall, so its tile gets 1 unless
                    // m_charInfo has its ID.
                    if (m_charInfo != null && m_charInfo.ContainsKey(kServerIdList[tmp]))
                    {
                        kServerList[i].SetServerId(kServerIdList[tmp], 2);
                    }
                    else
                    {
                        kServerList[i].SetServerId(kServerIdList[tmp], 1);
                    }
                }
                ++tmp;
                
            }
            else
            {               
                kServerList[i].gameObject.SetActive(false);
            }
        }
        m_kServerGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ClearAreaListState()
    {
        // Walks every entry, so an area that repeated InitUI calls added twice is cleared twice.
        foreach (var item in kAreaItemList)
        {
            item.ClearState();
        }
    }
    #endregion
}
