/*
 * Keeps the client's chat channels and their messages. Init creates the world and guild channels
 * first. Incoming messages from PlayerData go through DealWithMsg, which adds each one to world,
 * to guild, or to a private channel keyed by the other player's ID, creating that channel on first
 * contact. World and guild messages also become the latest ticker message. SendMsg filters
 * sensitive words and attaches a head card from the strongest troop, while server chat errors and
 * bans arrive as a game event and become UI notices.
 */
using System;
using System.Collections.Generic;

public class SYSChat : Singleton<SYSChat>
{
    /// <summary>
    /// CreateChannel refuses new private channels once the list holds this many, world and guild
    /// included.
    /// </summary>
    const int channelMax = 10;
    const int MaxWordNum = 70;

    int channelSelectChangeFlag = 0;

    /// <summary>
    /// Latest world or guild message that passed the validity checks; newGroupMsg only ever takes
    /// guild messages.
    /// </summary>
    sanguoprotocol.ChatMsg newWorldMsg;
    sanguoprotocol.ChatMsg newGroupMsg;

    /// <summary>
    /// Init adds world, then guild, at the front. DealWithMsg and ClearGuildChat index this list by
    /// ChatType value, so those first positions must match the enum values.
    /// </summary>
    List<ChatRecords> listChatRecords = new List<ChatRecords>();

    int currentChannel;
    //错误类型
    enum ErrorState
    {
        /// <summary>
        /// Codes that arrive as the first int parameter of the banned-state event;
        /// OnEventWorldChatBanned maps each one to a notice.
        /// </summary>
        ChatCD = 1,
        LevelLimit = 2,
        WorldChatUsedOut = 3,
        FriendOffLine = 4,
        NotFriend = 5,
        ServerBusy = 6,
    }

    public SYSChat()
    {
    }

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc((uint)GameEventID.CHAT_BANNED_STATE, OnEventWorldChatBanned);

        ChatRecords kWordChannel = new ChatRecords();
        kWordChannel.beRead = true;
        kWordChannel.channelID = (int)ChatType.CT_World;
        kWordChannel.channelType = (int)ChatType.CT_World;
        kWordChannel.msgList = new List<sanguoprotocol.ChatMsg>();
        kWordChannel.channelName = ConstString.UI_Chat_World;
        listChatRecords.Add(kWordChannel);

        ChatRecords kGuildChannel = new ChatRecords();
        kGuildChannel.beRead = true;
        kGuildChannel.channelID = (int)ChatType.CT_Organization;
        kGuildChannel.channelType = (int)ChatType.CT_Organization;
        kGuildChannel.msgList = new List<sanguoprotocol.ChatMsg>();
        kGuildChannel.channelName = ConstString.UI_Chat_Guild;
        listChatRecords.Add(kGuildChannel);

        // The world channel starts selected.
        currentChannel = kWordChannel.channelID;
        channelSelectChangeFlag++;
    }

    public void OnChatMsgUpdate()
    {
        // Takes the message PlayerData holds and files it into its channel, then offers world and
        // guild messages to the ticker.
        sanguoprotocol.ChatMsg msg = PlayerData.Instance().GetDataObject<sanguoprotocol.ChatMsg>(DataTypeIndex.DTI_ChatMsg);
        if (null == msg)
        {
            return;
        }

        DealWithMsg(msg);
        if (msg.iChatType == (int)ChatType.CT_World || msg.iChatType == (int)ChatType.CT_Organization)
        {
            SetNewWorldMsg(msg);
        }
    }

    //发送聊天请求，加入屏蔽字汇总
    public void SendMsg(int type, string targetName, int targetID, string str)
    {
        // Sensitive words are replaced in place before the message is built, so the filtered text
        // is what gets sent.
        if (Singleton<SYSSensitiveWord>.Instance().CheckSensitiveWord(str))
        {
            Singleton<SYSSensitiveWord>.Instance().FilterSensitiveWord(ref str);
        }

        sanguoprotocol.ChatMsg msg = new sanguoprotocol.ChatMsg();
        msg.iChatType = type;
        msg.iSrcID = (int)PlayerData.Instance().GetPlayerID();
        msg.iTargetID = targetID;
        msg.strSrcName = PlayerData.Instance().GetPlayerName();
        msg.strTargetName = targetName;
        msg.strContent = str;

        // Nothing is sent when no troop has a commander (id -1), because the message needs a head
        // card from the strongest troop.
        int GUID = SYSBuduiSystem.GetMaxZhanliGuiIDInTroops();
        if(0 >= GUID)
        {
            return;
        }

        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(GUID);    
        // The head card is sent as the card's CSV id, not its GUID.
        msg.iHeadCardID = card.GetCsvId();      
        Game.Instance().GetNetMsgSender().Send(msg, ProtocolType.CHAT_MSG);
    }

    public sanguoprotocol.ChatMsg GetNewWorldMsg()
    {
        return newWorldMsg;
    }

    public sanguoprotocol.ChatMsg GetNewGroupMsg()
    {
        return newGroupMsg;
    }

    /// <summary>
    /// 设置信息跑到界面
    /// </summary>

    public void SetNewWorldMsg(sanguoprotocol.ChatMsg kChat)
    {
        // Same three checks as DealWithMsg: empty content, sender ID 0 or an empty sender name
        // drop the message.
        if (kChat.strContent == string.Empty)
        {
            return;
        }
        if (kChat.iSrcID == 0)
        {
            return;
        }
        if (kChat.strSrcName == string.Empty)
        {
            return;
        }
        newWorldMsg = kChat;

        if (kChat.iChatType == (int)ChatType.CT_Organization)
        {
            newGroupMsg = kChat;
        }
    }

    /// <summary>
    /// 得到所有频道读取状态
    /// </summary>
    /// <returns></returns>
    public bool GetMsgState()
    {
        // The world channel is skipped, so only an unread guild or private channel makes this
        // false.
        foreach (var v in listChatRecords)
        {
            if (v.channelID == (int)ChatType.CT_World)
            {
            }
            else if (!v.beRead)
            {
                return false;
            }
        }
        return true;
    }

    //聊天被禁止操作
    private void OnEventWorldChatBanned()
    {
        sanguoprotocol.GameEvent kEvent = PlayerData.Instance().GetGameEvent();
        if (null == kEvent)
        {
            return;
        }

        // A ban carries its end time as seconds in int64param[0]. Appending seven zeros multiplies
        // it by 10,000,000 to get 100-nanosecond ticks, so 1 second becomes 10,000,000 ticks,
        // which are added to the Unix epoch converted to local time. A ban returns before any
        // error code is read.
        if(null != kEvent.int64param && kEvent.int64param.Count != 0)   //禁言状态
        {
            string strBannedTime = kEvent.int64param[0].ToString();

            //将10位转换成19位
            System.DateTime nowTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));    //1970年1月1日00时00分00秒
            long lTicks = long.Parse(strBannedTime + "0000000");          //ticks为从定义DateTime类的变量date起，所经历的时间
            var toSecond = new TimeSpan(lTicks);
            DateTime dtNow = nowTime.Add(toSecond);

            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.Chat_Banned, dtNow));
            return;
        }

        // Without a ban time, the first int parameter holds an ErrorState code; an unknown code
        // shows nothing.
        if (null == kEvent.intparam)
        {
            return;
        }
        if (kEvent.intparam.Count < 1)
        {
            return;
        }



        //根据错误类型判断
        if (kEvent.intparam[0] == (int)ErrorState.ChatCD) //cd中
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_CD);
        }
        else if (kEvent.intparam[0] == (int)ErrorState.LevelLimit) //世界聊天被禁止
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_DisableWorld);
        }
        else if (kEvent.intparam[0] == (int)ErrorState.WorldChatUsedOut)//世界聊天剩余量不足
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_WorldUsedOut);
        }
        else if (kEvent.intparam[0] == (int)ErrorState.FriendOffLine)//对方不在线
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_FriendOffline);
        }
        else if (kEvent.intparam[0] == (int)ErrorState.NotFriend) //不是好友
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_NotFriend);
        }
        else if (kEvent.intparam[0] == (int)ErrorState.ServerBusy)//页面打开的次数太过频繁
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_ServerBusy);
        }
    }

    //创建一个私聊窗口
    void CreateChannel(int nChannelId, string strChannelName, sanguoprotocol.ChatMsg kMsg)
    {
        // Channel ID 0, a full list, or an ID already used by any channel type stops here, and the
        // message that triggered the call is then stored nowhere.
        if (nChannelId == 0)
        {
            return;
        }
        if (listChatRecords.Count >= channelMax)
        {
            return;
        }
        foreach (ChatRecords i in listChatRecords)
        {
            if (i.channelID == nChannelId)
            {
                return;
            }
        }

        ChatRecords kNewChannel = new ChatRecords();
        kNewChannel.msgList = new List<sanguoprotocol.ChatMsg>();
        kNewChannel.msgList.Add(kMsg);
        kNewChannel.channelType = (int)ChatType.CT_Private;
        kNewChannel.channelID = nChannelId;
        kNewChannel.channelName = strChannelName;
        // A new private channel starts unread even when it opens with the player's own message.
        // The dirty flag tells listeners that a channel was added.
        kNewChannel.beRead = false;
        listChatRecords.Add(kNewChannel);

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_ChatNewChannel);
    }

    /// <summary>
    /// Indexes the list by CT_Organization's value, which relies on Init having put the guild
    /// channel at that position.
    /// </summary>
    public void ClearGuildChat()
    {
        //清理公会聊天频道
        listChatRecords[(int)ChatType.CT_Organization].msgList.Clear();
    }

    //初始化一条聊天记录
    void DealWithMsg(sanguoprotocol.ChatMsg kChat)
    {
        if (kChat.strContent == string.Empty)
        {
            return;
        }
        if (kChat.iSrcID == 0)
        {
            return;
        }
        if (kChat.strSrcName == string.Empty)
        {
            return;
        }
        // World and guild messages go to the list positions equal to their ChatType values and
        // mark that channel read.
        if (kChat.iChatType == (int)ChatType.CT_World)  //世界消息
        {
            listChatRecords[(int)ChatType.CT_World].msgList.Add(kChat);
            listChatRecords[(int)ChatType.CT_World].beRead = true;
            PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_ChatMsg);
        }
        else if (kChat.iChatType == (int)ChatType.CT_Organization)  //公会消息
        {
            listChatRecords[(int)ChatType.CT_Organization].msgList.Add(kChat);
            listChatRecords[(int)ChatType.CT_Organization].beRead = true;
            PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_ChatMsg);
        }
            //私聊消息
        else if (kChat.iChatType == (int)ChatType.CT_Private)
        {
            bool bRead = true;
            string strChannelName = string.Empty;
            uint uPlayerID = PlayerData.Instance().GetPlayerID();

            int nChannelID = 0;
            // A private channel is keyed by the other player: the target when this player sent the
            // message, otherwise the sender, in which case the channel becomes unread.
            if (uPlayerID == kChat.iSrcID)
            {
                nChannelID = kChat.iTargetID;
                strChannelName = kChat.strTargetName;
            }
            else
            {
                nChannelID = kChat.iSrcID;
                strChannelName = kChat.strSrcName;
                bRead = false;
            }
            // Only private channels match here. When none matches, CreateChannel opens one with
            // this message as its first entry.
            foreach (ChatRecords i in listChatRecords)
            {
                if (i.channelType == (int)ChatType.CT_Private && i.channelID == nChannelID)
                {
                    i.msgList.Add(kChat);
                    i.beRead = bRead;
                    PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_ChatMsg);
                    return;
                }
            }
            //创建私聊频道
            CreateChannel(nChannelID, strChannelName, kChat);
        }
    }

    /// <summary>
    /// 返回一种类型的聊天信息列表
    /// </summary>
    public List<sanguoprotocol.ChatMsg> GetMsgList(ChatRecords kRecord)
    {
        // Matches on both type and ID and returns the stored list itself; the result is null when
        // no channel matches.
        foreach (ChatRecords v in listChatRecords)
        {
            if (kRecord.channelType == v.channelType && kRecord.channelID == v.channelID)
            {
                return v.msgList;
            }
        }
        return null;
    }

    public void ChannelSelectChange(int index)
    {
        currentChannel = index;
        channelSelectChangeFlag++;
    }

    public int GetCurrentChannelID()
    {
        return currentChannel;
    }

    public string GetChannelName(int nType)
    {
        string str = string.Empty;
        // Only world and guild have fixed names; other types give an empty string.
        switch (nType)
        {
            case (int)ChatType.CT_World:     //世界
                str = ConstString.UI_Chat_World;
                break;
            case (int)ChatType.CT_Organization:      //公会
                str = ConstString.UI_Chat_Guild;
                break;
        }
        return str;
    }

    //获取最大的字节数 70
    public int GetMaxWordNum()
    {
        return MaxWordNum;
    }

    public List<ChatRecords> GetChatRecords()
    {
        return listChatRecords;
    }

    //获取聊天频道最大数目
    public int GetMaxChannleCount()
    {
        return channelMax;
    }

    public void AddChatRecords(ChatRecords kRecord)
    {
        //存在则返回
        foreach(ChatRecords v in listChatRecords)
        {
            // Duplicate IDs are checked only when the incoming record is private. Any other record
            // is appended even if its ID exists, and this path does not check channelMax.
            if(v.channelID == kRecord.channelID && kRecord.channelType == (int)ChatType.CT_Private)
            {
                return;
            }
        }
        listChatRecords.Add(kRecord);
    }

    public void DeletChatRecord(ChatRecords kRecord)
    {
        //删除记录
        foreach (ChatRecords v in listChatRecords)
        {
            // Removal happens only for a private record whose ID is present, and it is the record
            // passed in that gets removed.
            if (v.channelID == kRecord.channelID && kRecord.channelType == (int)ChatType.CT_Private)
            {
                listChatRecords.Remove(kRecord);
                return;
            }
        }
    }
}

/// <summary>
/// One chat channel: its messages in arrival order, a read flag, and its ID, type and display name.
/// </summary>
public class ChatRecords
{
    public List<sanguoprotocol.ChatMsg> msgList;
    public bool beRead;

    public int channelID;           //所属频道的ID   私聊频道ID对应玩家ID
    public int channelType;
    public string channelName;
}
