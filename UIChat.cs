/*
 * Drives the chat window: a row of channel tabs built from SYSChat's records, a message panel for
 * the selected channel and an input for sending. Update polls two dirty flags. It re-runs
 * SelectChannel on the current channel when messages change and appends a tab when a new channel
 * arrives. m_nChannleType and m_nTargetId hold the current selection and are where OnSendMsg sends
 * to. Tabs call back into SelectChannel and DeleteChannel, and AddChannel opens private channels
 * from outside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIChat : MonoBehaviour 
{
    public GameObject m_kBtnPrivateTalk;
    public GameObject m_kBtnSendMsg;
    public GameObject m_kWordInput;
    public GameObject m_kGrid;
    public GameObject m_kChannelItem;
    public GameObject m_kFriendPanel;
    public GameObject m_kChatMsgPanel;
    public GameObject m_kAnchor;

    //当前频道的Id
    private int m_nTargetId;

    //默认的频道类型
    private int m_nDefaultChannel;

    //聊天频道List
    private List<UIChatChannelItem> m_kChannelList = new List<UIChatChannelItem>();

    //当前选择的频道类型
    private int m_nChannleType = -1;

    //聊天消息计时器
    private int m_nChatMsgFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatMsg);

    //聊天频道计时器
    private int m_nChatChannelFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatNewChannel);


    void Awake()
    {
        GameObject obj = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, obj);
        // The shared title bar is parented under m_kAnchor and placed at a fixed height above the
        // panel.
        obj.transform.localPosition = new Vector3(0.0f, 285.2761f, -9.0f);
    }


	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(m_kBtnPrivateTalk).onClick	+= OnShowFriend;
        UIEventListener.Get(m_kBtnSendMsg).onClick		+= OnSendMsg;
        
        InitUI();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The baseline flags come from the field initialisers when the component is created, so
        // only changes after that reach these branches. A message change reselects the current
        // channel, which refreshes the messages without clearing the panel.
        int nNowChatMsgFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatMsg);
        if (nNowChatMsgFlag != m_nChatMsgFlag)
        {
            SelectChannel(m_nChannleType, m_nTargetId);
            m_nChatMsgFlag = nNowChatMsgFlag;
        }

        int nNowChannelFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChatNewChannel);
        if (nNowChannelFlag != m_nChatChannelFlag)
        {
            CreateNewChannel();
            m_nChatChannelFlag = nNowChannelFlag;
        }
	}


    /// <summary>
    /// 初始化UI
    /// </summary>
    private void InitUI()
    {
        // One tab is cloned from the m_kChannelItem template per record and marked on if its type
        // equals the default channel. Then the template is hidden and the default channel is
        // selected.
        List<ChatRecords> kChannelList = Singleton<SYSChat>.Instance().GetChatRecords();

        for( int i = 0; i < kChannelList.Count; i++ )
        {
            GameObject kChild = NGUITools.AddChild( m_kGrid, m_kChannelItem );
            
            UIChatChannelItem kChatChannelItem = kChild.GetComponent<UIChatChannelItem>();
            // A clone without UIChatChannelItem ends the build at once, so later records get no
            // tab and no channel is selected.
            if (kChatChannelItem == null)
            {
                return;
            }
            kChatChannelItem.SetData(kChannelList[i]);
        
            m_kChannelList.Add(kChatChannelItem);

            if (kChannelList[i].channelType == m_nDefaultChannel)
            {
                kChatChannelItem.SetState((int)ChatTopItemState.CTIS_On);
            }
            else
            {
                kChatChannelItem.SetState((int)ChatTopItemState.CTIS_Off);
            }
        }

        m_kGrid.GetComponent<UIGrid>().repositionNow = true;

        m_kChannelItem.SetActive(false);

        SelectChannel(m_nDefaultChannel, m_nTargetId);
    }

    /// <summary>
    /// 设定默认聊天频道的类型
    /// </summary>
    /// <param name="eType"></param>
    public void SetDefaultChannel(EChatMsgType eType)
    {
        // Must run before Start for InitUI to use it. World maps to target 0 and guild to target
        // 1; any other type leaves both fields unchanged.
        switch (eType)
        {
            case EChatMsgType.CMT_World:
                {
                    m_nDefaultChannel = (int)EChatChannelType.CCT_World;
                    m_nTargetId = 0;
                    break;
                }
            case EChatMsgType.CMT_Group:
                {
                    m_nDefaultChannel = (int)EChatChannelType.CCT_Guild;
                    m_nTargetId = 1;
                    break;
                }
        }
    }

    /// <summary>
    /// 选择频道
    /// </summary>
    /// <param name="nChannelType">频道类型</param>
    /// <param name="nChannelId">频道ID</param>
    public void SelectChannel(int nChannelType, int nChannelId)
    {
        // The message panel is cleared only when the selection actually changes; reselecting the
        // same type and ID, as Update does, just refreshes its messages. m_nChannleType starts at
        // -1, so the call from InitUI clears the panel.
        bool bActive = true;
        if (nChannelType == m_nChannleType && m_nTargetId == nChannelId)
        {
            bActive = false;
        }

        m_nChannleType = nChannelType;
        m_nTargetId = nChannelId;

        foreach (UIChatChannelItem kChannelItem in m_kChannelList)
        {
            // A tab is matched on both type and ID. Other tabs show the new marker while their
            // record is unread and go off once it is read.
            if (kChannelItem.GetChannelType() == nChannelType
                && kChannelItem.GetChannelID() == nChannelId)
            {
                kChannelItem.SetState((int)ChatTopItemState.CTIS_On);

                if (bActive)
                {
                    InitChatMsgPanel();
                }
                RefreshChatMsg(kChannelItem.GetChatRecord());
            }
            else
            {
                if (!kChannelItem.GetChannelReadState())
                {
                    kChannelItem.SetState((int)ChatTopItemState.CTIS_New);
                }
                else
                {
                    kChannelItem.SetState((int)ChatTopItemState.CTIS_Off);
                }
            }
        }
    }

    /// <summary>
    /// 初始化聊天消息
    /// </summary>
    private void InitChatMsgPanel()
    {
        m_kChatMsgPanel.GetComponent<UIChatContentPanel>().HideAllItem();
    }

    /// <summary>
    /// 自动添加新的聊天频道
    /// </summary>
    public void CreateNewChannel()
    {
        // Takes the newest record, the last in SYSChat's list, and gives it a tab marked new
        // without changing the current selection.
        List<ChatRecords> kRecordsList = Singleton<SYSChat>.Instance().GetChatRecords();
        ChatRecords kNewRecord = kRecordsList[ kRecordsList.Count - 1 ];

        GameObject kChild = NGUITools.AddChild( m_kGrid, m_kChannelItem );
        UIChatChannelItem kChatChannelItem = kChild.GetComponent<UIChatChannelItem>();
        if (kChatChannelItem == null)
        {
            return;
        }
        kChatChannelItem.SetData(kNewRecord);
        kChatChannelItem.SetState((int)ChatTopItemState.CTIS_New);
        kChatChannelItem.gameObject.SetActive(true);
        m_kChannelList.Add(kChatChannelItem);

        Singleton<SYSChat>.Instance().AddChatRecords(kNewRecord);

        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// 增加私聊频道
    /// </summary>
    /// <param name="kRecord"></param>
    public void AddChannel(ChatRecords kRecord)
    {
        List<ChatRecords> kRecoreList = Singleton<SYSChat>.Instance().GetChatRecords();
        foreach (ChatRecords kOldRecore in kRecoreList)
        {
            // Only an existing private record with the same channel ID blocks the add; an ID match
            // on another channel type does not.
            if (kOldRecore.channelID == kRecord.channelID
                && kOldRecore.channelType == (int)EChatChannelType.CCT_Private)
            {
                return;
            }
        }

        // The limit counts every child of the grid against SYSChat's maximum.
        if (m_kGrid.transform.childCount >= Singleton<SYSChat>.Instance().GetMaxChannleCount())
        {
            //聊天频道个数达到上限
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_ChannelNumLimit);
            return;
        }

        GameObject kChild = NGUITools.AddChild( m_kGrid, m_kChannelItem );
        UIChatChannelItem kChatChannelItem = kChild.GetComponent<UIChatChannelItem>();
        if (kChatChannelItem == null)
        {
            return;
        }
        kChatChannelItem.SetData(kRecord);
        kChatChannelItem.SetState((int)ChatTopItemState.CTIS_On);
        kChatChannelItem.gameObject.SetActive(true);
        m_kChannelList.Add(kChatChannelItem);

        Singleton<SYSChat>.Instance().AddChatRecords(kRecord);

        m_kGrid.GetComponent<UIGrid>().repositionNow = true;

        // A newly added private channel becomes the selected one right away.
        SelectChannel(kRecord.channelType, kRecord.channelID);
    }

    /// <summary>
    /// 删除频道
    /// </summary>
    /// <param name="kRecord"></param>
    public void DeleteChannel(ChatRecords kRecord)
    {
        List<ChatRecords> kRecordsList = Singleton<SYSChat>.Instance().GetChatRecords();
        // The tab is removed from the grid, the list and SYSChat, and then the selection falls
        // back to type 0, ID 0. Destroy takes effect at the end of the frame, so the child count
        // does not shift while this loop runs.
        for ( int i = 0; i < m_kGrid.transform.childCount; i++ )
        {
            UIChatChannelItem kItem = m_kGrid.transform.GetChild(i).GetComponent<UIChatChannelItem>();
            if (kItem == null)
            {
                return;
            }

            if (kItem.GetChannelType() == kRecord.channelType
                && kItem.GetChannelID() == kRecord.channelID)
            {
                GameObject.Destroy(kItem.gameObject);
                m_kChannelList.Remove(kItem);
                Singleton<SYSChat>.Instance().DeletChatRecord(kRecord);
                m_kGrid.GetComponent<UIGrid>().repositionNow = true;
                SelectChannel(0, 0);
            }
        }
    }

    /// <summary>
    /// 刷新当前聊天频道的内容
    /// </summary>
    /// <param name="kRecord"></param>
    public void RefreshChatMsg(ChatRecords kRecord)
    {
        // A null list from SYSChat leaves the panel showing what it had.
        List<sanguoprotocol.ChatMsg> kMsgList = Singleton<SYSChat>.Instance().GetMsgList(kRecord);
        if (kMsgList == null)
        {
            return;
        }
        m_kChatMsgPanel.GetComponent<UIChatContentPanel>().RefreshMsg(kMsgList);
    }

    /// <summary>
    /// 显示可私聊的玩家列表
    /// </summary>
    /// <param name="kGo"></param>
    private void OnShowFriend(GameObject kGo)
    {
        m_kFriendPanel.SetActive(true);
        m_kFriendPanel.GetComponent<UIChatFriendSelectPanel>().RefreshUI();
    }

    /// <summary>
    /// 发送聊天消息
    /// </summary>
    /// <param name="kGo"></param>
    private void OnSendMsg(GameObject kGo)
    {
        // The length limit is checked on the raw text, newlines included, before newlines are
        // stripped for sending; whitespace-only input is refused.
        int nLength = m_kWordInput.GetComponent<UIInput>().text.Length;
        if (m_kWordInput.GetComponent<UIInput>().text.Trim() == string.Empty)
        {
            //没有输入聊天内容
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_EmptyInput);
            return;
        }
        else if (nLength > Singleton<SYSChat>.Instance().GetMaxWordNum())
        {
            //输入文字超过上限
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_WordNumLimit);
            return;
        }
        else
        {
            string kWord = m_kWordInput.GetComponent<UIInput>().text.Replace("\n", string.Empty);

            // Sends to the current selection with an empty second argument, then clears the input.
            Singleton<SYSChat>.Instance().SendMsg(m_nChannleType, string.Empty,
                m_nTargetId, kWord);

            m_kWordInput.GetComponent<UIInput>().text = string.Empty;
        }
    }

    /// <summary>
    /// TopBar的返回按钮
    /// </summary>
    private void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_CHAT);
    }
}
