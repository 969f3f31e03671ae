/*
 * Keeps the client's copy of the player's server-sent data in one lazily created singleton. Init
 * binds each data slot to a message type, a payload class and an optional callback, and registers
 * one shared receiver for all of those messages. When such a message arrives, the receiver
 * replaces the slot's object, bumps its dirty counter and runs the callback. Other code reads the
 * cached objects through the typed getters and polls the dirty counters to notice changes. The
 * class also answers the login reply with an enter-game request, keeps the latest game event for
 * event handlers, and builds the shop card tables from shop messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using sanguoprotocol;
using System.IO;
using ProtoBuf.Meta;
using UnityEngine;

public class PlayerData
{
    // Quality steps in the order of CardNameColor's colours.
    public enum PLAYER_QUALITY
    {
        PQ_GREEN_WHITE,
        PQ_BLUE,
        PQ_PURPLE,
        PQ_ORANGE,
    }

    /// <summary>
    /// Created on the first call to Instance; Init still has to be called once afterwards before
    /// any message can be routed.
    /// </summary>
    private static PlayerData ms_kInstance;

    /// <summary>
    /// One slot per DataTypeIndex value. SetDataBaseInfo ignores indices outside 0 to 98, and
    /// GetDateInfo returns null for them. Slots stay null until Init fills them, so every getter
    /// returns its default before then.
    /// </summary>
    private DataInfo[] m_kDataInfo = new DataInfo[99];
    /// <summary>
    /// Maps a message type to the same DataInfo object held in m_kDataInfo, so a write through
    /// either path is seen through the other.
    /// </summary>
    private Dictionary<int, DataInfo> m_kDataInfoMap = new Dictionary<int, DataInfo>();
    /// <summary>
    /// Latest game event received; each new event message replaces it.
    /// </summary>
    private GameEvent m_kGameEvent = null;

    /// <summary>
    /// Filled from event 46 by OnRepeatBattleCount: intparam[0] goes to the count and intparam[1]
    /// to the buy number.
    /// </summary>
    public int m_iRepeatBattleCount = 0;
    public int m_iRepeatBattleBuyNum = 0;

    public PlayerData()
    {
    }
    public static PlayerData Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new PlayerData();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// Must run exactly once. A second call adds the same message types to m_kDataInfoMap again,
    /// and Dictionary.Add throws on a duplicate key. Each call below pairs a slot with the server
    /// message type that fills it and the class its payload is deserialized into.
    /// </summary>
    public void Init()
    {
        for (int i = 0;i<99;i++)
        {
            m_kDataInfo[i] = new DataInfo();
        }

        // Callbacks such as Singleton<SYSTaskSystem>.Instance().OnTaskDataUpdate are bound as
        // method groups here. The singleton instances are therefore fetched during Init, and those
        // same instances receive the later callbacks.
        SetDataBaseInfo(DataTypeIndex.DTI_User, 9, typeof(SCDataUser), OnUserDataUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_Card, 14, typeof(SCDataCards), OnCardDataUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_Task, 20, typeof(SCDataMyTasks), Singleton<SYSTaskSystem>.Instance().OnTaskDataUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_Troops, 13, typeof(SCDataTroops), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Tech, 12, typeof(SCDataSoldiresTech), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Base_Assets, 22, typeof(SCDataMyAssets), SYSInfoSystem.Instance().OnMyAssetDataUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_Res, 501, typeof(SCResourceProduceAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_PVP,600,typeof(SCPvPInfo),null);
        SetDataBaseInfo(DataTypeIndex.DTI_Limit, 33, typeof(LimitAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Reserved, 34, typeof(ReservedDataAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Challenge, 36, typeof(ChallengeDataAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Guide, 300, typeof(SCDataGuide), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Level, 18, typeof(SCDataLevels), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Adventure, 404, typeof(SCAdventureArchive), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Enemy, 505, typeof(EnemyAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_Shop, 48, typeof(SCRechargeReward), OnShopDataUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_ChatMsg, 464, typeof(ChatMsg), Singleton<SYSChat>.Instance().OnChatMsgUpdate);
        // This slot's GameEvent object is separate from m_kGameEvent; only RecieveGameEvent writes
        // that field.
        SetDataBaseInfo(DataTypeIndex.DTI_ShopGameGoods, 39, typeof(GameEvent), Singleton<SYSShopSystem>.Instance().OnBuyGameGoodsUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_TuituReward, 42, typeof(SCTuituRewardAsset), null);
		SetDataBaseInfo(DataTypeIndex.DTI_ActivityAsset, 903, typeof(ActivityAsset), Singleton<SYSActivitySystem>.Instance().OnActivityAessetUpdate);
		SetDataBaseInfo(DataTypeIndex.DTI_AccumulationActivityAsset, 905, typeof(AccumulationActivityAsset), null);
		SetDataBaseInfo(DataTypeIndex.DTI_ActivityInfoData, 902, typeof(ActivityInfo), Singleton<SYSActivitySystem>.Instance().OnActivityInfoUpdate);
		SetDataBaseInfo(DataTypeIndex.DTI_MailAsset, 350, typeof(MailBaseAesst), Singleton<SYSMailSystem>.Instance().OnMailAessetUpdate);
		SetDataBaseInfo(DataTypeIndex.DTI_MailDetailInfo, 352, typeof(MailBaseData), Singleton<SYSMailSystem>.Instance().OnMailDetailInfoUpdate);
        //好友相关数据
        SetDataBaseInfo(DataTypeIndex.DTI_FriendAsset, 457, typeof(FriendAesst), Singleton<SYSFriendSystem>.Instance().OnFriendAessetUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_FriendReqList, 458, typeof(FriendReqList), Singleton<SYSFriendSystem>.Instance().OnFriendReqListUpdate);
        // Several slots share a payload class (FriendReqList here, ArenaTotalRank and SCDataTroops
        // elsewhere). Each still keeps its own object, because routing goes by message type.
        SetDataBaseInfo(DataTypeIndex.DTI_StrangerSkill, 461, typeof(FriendReqList), Singleton<SYSFriendSystem>.Instance().OnStrangerSkillListUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_ArenaAesst, 550, typeof(ArenaAesst), Singleton<SYSArenaSystem>.Instance().OnArenaAesstUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_ArenaBattleInfo, 552, typeof(ArenaBattleInfo), Singleton<SYSArenaSystem>.Instance().OnArenaBattleInfoUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_ArenaTotalRank, 557, typeof(ArenaTotalRank), Singleton<SYSArenaSystem>.Instance().OnArenaTotalRankUpdate);
        SetDataBaseInfo(DataTypeIndex.DTI_ArenaLastTotalRank, 560, typeof(ArenaTotalRank), null);
        SetDataBaseInfo(DataTypeIndex.DTI_ArenaBattleRecord, 561, typeof(ArenaBattleRecordInfo), Singleton<SYSArenaSystem>.Instance().OnArenaBattleRecord);
        SetDataBaseInfo(DataTypeIndex.DTI_InviteInfo, 467, typeof(InviteAesst), null);

        // The login reply is registered directly instead of as a data slot. It is not cached, and
        // its handler answers with an enter-game request.
        MessageDispatcher.GameMsgFunc rFunc = OnRecieve_NEW_SCLogin;
        MessageDispatcher.Instance().RegeditMsgFunc(1001, rFunc);

        SetDataBaseInfo(DataTypeIndex.DTI_PositionAsset, 59, typeof(SCPositionAsset), null);
        SetDataBaseInfo(DataTypeIndex.DTI_RechargeBackAsset, 61, typeof(SCRechargeBackAsset), null);

        //游戏事件通知
        rFunc = OnRecieve_GameEvent;
        // Game events get their own receiver, which stores the event and then dispatches by event
        // type.
        MessageDispatcher.Instance().RegeditMsgFunc(SYSEventSystem.GAME_EVENT_MSG, rFunc);
        SetDataBaseInfo(DataTypeIndex.DTI_RemotePlayerDetailedInfo, 58, typeof(SCRemotePlayerDetailedInfo), Singleton<SYSRemotePlayerSystem>.Instance().OnReceiveRemotePlayerDetailedInfo);

        SetDataBaseInfo(DataTypeIndex.DTI_LunaCardAsset, 63, typeof(SCLunaCardAsset), null);

        SetDataBaseInfo(DataTypeIndex.DTI_BattleResultAsset, 105, typeof(RepeatBattleResultList), null);
        // This hooks a game event id, not a message type. OnRepeatBattleCount runs when
        // RecieveGameEvent dispatches event 46.
        MessageDispatcher.Instance().RegeditEventFunc(46, OnRepeatBattleCount);
        SetDataBaseInfo(DataTypeIndex.DTI_CompetitorRankInfo, 652, typeof(ArenaTotalRank), Singleton<SYSCompetitor>.Instance().OnRankInfo);
        SetDataBaseInfo(DataTypeIndex.DTI_CompetitorBattleInfo, 654, typeof(CompetitorInfo), Singleton<SYSCompetitor>.Instance().OnBattleInfo);
        SetDataBaseInfo(DataTypeIndex.DTI_CompetitorTarget, 653, typeof(ArenaBattleInfo), null);

        //计划编辑兵种阵型战法武将
        SetDataBaseInfo(DataTypeIndex.DTI_PlanBudui, 67, typeof(SCDataTroops), Singleton<SYSBuduiSystem>.Instance().OnSCPlanTroop);
		//公会战计划
		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarInfo, 706, typeof(SCGuildWarInfo), Singleton<SYSGuildBattleSystem>.Instance().OnGuildWarInfo);
		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarBuildingView, 709, typeof(SCViewBuilding), Singleton<SYSGuildBattleSystem>.Instance().OnViewBuildingInfo);

		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarBuildingState, 710, typeof(SCNotifyBuildingState), Singleton<SYSGuildBattleSystem>.Instance().OnNotifyBuildingState);
		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarPlayerState, 711, typeof(SCNotifyGuildWarPlayerState), Singleton<SYSGuildBattleSystem>.Instance().OnNotifyPlayerState);
		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarStage, 712, typeof(SCNotifyGuildWarStage), Singleton<SYSGuildBattleSystem>.Instance().OnNotifyWarStage);
		SetDataBaseInfo(DataTypeIndex.DTI_GuildWarCmd, 781, typeof(SCGuildWarMasterCmd), Singleton<SYSGuildBattleSystem>.Instance().OnNotifyCmd);

        SetDataBaseInfo(DataTypeIndex.DTI_EquipmentActivity, 87, typeof(EquipmentActivityAsset), null);

    }
    /// <summary>
    /// Stores the message type, payload class and callback in the slot, then registers
    /// OnRecieve_SCDataMsg for that message type. That one handler serves every slot and tells them
    /// apart by the message type it receives. An out-of-range index returns before anything is
    /// registered.
    /// </summary>
    private void SetDataBaseInfo(DataTypeIndex eIndex, int iMsgType, Type rDataType, MessageDispatcher.MsgHandlerCBFunc rFunc)
    {
        if (eIndex < 0 || (int)eIndex >= 99)
        {
            return;
        }
        m_kDataInfo[(int)eIndex].SetBaseInfo(iMsgType, rDataType, rFunc);

        MessageDispatcher.GameMsgFunc rFuncA = OnRecieve_SCDataMsg;
        MessageDispatcher.Instance().RegeditMsgFunc(iMsgType, rFuncA);
        // Throws ArgumentException if another slot already uses this message type.
        m_kDataInfoMap.Add(iMsgType, m_kDataInfo[(int)eIndex]);
    }
    private DataInfo GetDateInfo(DataTypeIndex eType)
    {
        if (eType < 0 || (int)eType >= 99)
        {
            return null;
        }
        return m_kDataInfo[(int)eType];
    }

    /// <summary>
    /// Returns 0 when the slot does not exist. Callers compare the counter with a value saved
    /// earlier to detect a new message or a local edit.
    /// </summary>
    public int GetDataDirtyFlag(DataTypeIndex eType)
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return 0;
        }

        return kInfo.m_iDirtyFlag;
    }

    public void SetDataDirtyFlag(DataTypeIndex eType, int iValue)
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return ;
        }

        kInfo.m_iDirtyFlag = iValue;
    }
    /// <summary>
    /// Local edits such as SetPlayerName call this, so pollers see them the same way they see a
    /// received message.
    /// </summary>
    public void IncreaseDirtyFlag(DataTypeIndex eType)
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return;
        }
        kInfo.m_iDirtyFlag += 1;
    }

    /// <summary>
    /// npc专用接口
    /// </summary>
    public object GetDataObject(DataTypeIndex eType)
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return null;
        }

        return kInfo.m_iDataObject;
    }

    /// <summary>
    /// Casts whatever is stored. If the slot holds an object of another class, the cast throws
    /// InvalidCastException, so T has to match the class given to SetDataBaseInfo.
    /// </summary>
    public T GetDataObject<T>(DataTypeIndex eType) 
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return default(T);
        }

        return (T)kInfo.m_iDataObject;
    }
    
    /// <summary>
    /// Replaces the cached object without touching the dirty counter. Pollers therefore miss this
    /// change unless the caller raises the counter itself.
    /// </summary>
    public bool SetDataObject(DataTypeIndex eType, object rObject)
    {
        DataInfo kInfo = GetDateInfo(eType);
        if (kInfo == null)
        {
            return false;
        }

        kInfo.m_iDataObject = rObject;
        return true;
    }

    /// <summary>
    /// Deserializes with the slot's registered class and replaces the previous object outright;
    /// nothing is merged. The counter is raised before the callback runs, so a callback that raises
    /// it again, as OnCardDataUpdate and OnShopDataUpdate do, leaves it two higher per message.
    /// Message types without a slot are ignored.
    /// </summary>
    private void OnRecieve_SCDataMsg(int iMsgType, MemoryStream kStream)
    {
        DataInfo kInfo;
        if (!m_kDataInfoMap.TryGetValue(iMsgType, out kInfo))
        { 
            return; 
        }

        kInfo.m_iDataObject = NetReciever.m_kSerializer.Deserialize(kStream, null, kInfo.m_iDataType);
        kInfo.m_iDirtyFlag += 1;
        if (kInfo.m_kMsgHandlerCBFunc != null)
        {
            kInfo.m_kMsgHandlerCBFunc();
        }
    }

    public GameEvent GetGameEvent()
    {
        return m_kGameEvent;
    }

    private const int nMaxShowCardNum = 5;
    //获取是否完成新手教学
    public bool IsGuideFinish(int eGuideType)
    {
        // Reads bit eGuideType of the guide bit field through BitOperator. Returns false until
        // guide data has arrived.
        SCDataGuide rGuideMsg = GetDataObject<SCDataGuide>(DataTypeIndex.DTI_Guide);
        if (rGuideMsg == null)
        {
            return false;
        }
        return BitOperator.GetBitFlag(rGuideMsg.nGuideData, eGuideType);
    }
    //检测数据是否下载完成
    public bool  PlayerdataInitFinish()
    {
       // Checks ten startup data objects in turn and returns false at the first one still missing.
       // Callers can poll this until the initial download is complete.
       SCDataUser kSCDataUser = GetDataObject<SCDataUser>(DataTypeIndex.DTI_User);
       if (kSCDataUser == null)
       {
           return false;
       }

       SCDataSoldiresTech kSCDataSoldiresTech = GetDataObject<SCDataSoldiresTech>(DataTypeIndex.DTI_Tech);
       if (kSCDataSoldiresTech == null)
       {
           return false;
       }

       SCDataTroops kSCDataTroops = GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
       if (kSCDataTroops == null)
       {
           return false;
       }

       SCDataCards kSCDataCard = GetDataObject<SCDataCards>(DataTypeIndex.DTI_Card);
       if (kSCDataCard == null)
       {
           return false;
       }

       SCDataLevels kSCDataLevels = GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
       if (kSCDataLevels == null)
       {
           return false;
       }

       SCDataMyAssets kSCDataMyAssets = GetDataObject<SCDataMyAssets>(DataTypeIndex.DTI_Base_Assets);
       if (kSCDataMyAssets == null)
       {
           return false;
       }

       SCDataMyTasks kSCDataMyTask = GetDataObject<SCDataMyTasks>(DataTypeIndex.DTI_Task);
       if (kSCDataMyTask == null)
       {
           return false;
       }

       SCAdventureArchive kSCAdventureArchive =  GetDataObject<SCAdventureArchive>(DataTypeIndex.DTI_Adventure);
       if (kSCAdventureArchive == null)
       {
           return false;
       }

       SCResourceProduceAsset kSCResourceProduceAsset = GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
       if (kSCResourceProduceAsset == null)
       {
           return false;
       }

	   if (PlayerData.Instance().GetDataObject<SCTuituRewardAsset>(DataTypeIndex.DTI_TuituReward) == null)
	   {
		   return false;
	   }

       return true;
    }

    //处理服务器下发的GameEvent
    public void RecieveGameEvent(MemoryStream kStream, sanguoSerializer kSerializer)
    {
        // The event is stored before ProcessEvent is called, because handlers such as
        // OnRepeatBattleCount take no parameter and read it back through GetGameEvent. If
        // deserialization yields null, the field becomes null and nothing is dispatched.
        m_kGameEvent = kSerializer.Deserialize(kStream, null, typeof(GameEvent)) as GameEvent;
        if (m_kGameEvent != null)
        {
            MessageDispatcher.Instance().ProcessEvent(m_kGameEvent.eventtype);
        }
    }

    //保存战法
    public void SaveZhanfa(int nTroopIndex, int nZhanfa)
    {
        // Edits the cached troop entry in place: nothing is sent to the server and the troops
        // counter is not raised. nTroopIndex has to be a valid index into troops.
        SCDataTroops kTroopsInfo = GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        if (kTroopsInfo == null)
            return;
        kTroopsInfo.troops[nTroopIndex].zhanfa = nZhanfa;
        Debug.Log("save zhanfa: index = " + nTroopIndex + " zhanfa = " + nZhanfa);
    }

    // 获取当前玩家头像
    public string GetPlayerTexture()
    {
        // Uses the avatar id from user data, which is 0 when user data is missing, as the key into
        // CSVCharList and returns that entry's dialog icon name.
        string str = CSVCharList.Instance().GetItem(Instance().GetCharAvatarID()).strIconDialog;

        return str;
    }
    // 获得服务器ID
    public int GetServerID()
    {
		// Comes from the connection selected in SYSServerSystem, not from cached player data.
		return SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID;
    }

    public string GetPlayerName()
    {
        SCDataUser kSCDataUser = GetDataObject<SCDataUser>(DataTypeIndex.DTI_User);
        if (kSCDataUser == null)
        {
            return string.Empty;
        }
        return kSCDataUser.playername;
    }

    public void SetPlayerName(string strName)
    {
        SCDataUser kSCDataUser = GetDataObject<SCDataUser>(DataTypeIndex.DTI_User);
        if (kSCDataUser == null)
        {
            return;
        }
        kSCDataUser.playername = strName;
        // Raising the counter lets code that polls DTI_User see the local rename.
        IncreaseDirtyFlag(DataTypeIndex.DTI_User);
    }
    public uint GetPlayerID()
    {
        SCDataUser kSCDataUser = GetDataObject<SCDataUser>(DataTypeIndex.DTI_User);
        if (kSCDataUser == null)
        {
            return 0;
        }

        return (uint)kSCDataUser.uiPlayerID;
    }
    public int GetCharAvatarID()
    {
        SCDataUser kSCDataUser = GetDataObject<SCDataUser>(DataTypeIndex.DTI_User);
        if (kSCDataUser == null)
        {
            return 0;
        }

        return kSCDataUser.avatarmodel;
    }

    public int GetMaxOpenedIndex(int iType)
    {
        SCDataLevels kSCDataLevels = GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
        if (kSCDataLevels == null)
        {
            return 0;
        }

        // Walks levels upward from index 1 and stops at the first level whose open value is zero
        // or negative, or lacks bit iType. The result is the last level in that unbroken run, or 0
        // if level 1 already fails. Example: with normalopen = [x, 3, 1, 0] and iType 1, the bit
        // tested is 2. Level 1 (value 3) passes, level 2 (value 1) fails, so the method returns 1.
        int iLastOpenedIndex = -1;
        for (int i = 1; i < kSCDataLevels.normalopen.Count;i++)
        {
            int iValue = GetLevelOpenedValue(i);
            if (iValue <= 0)
            {
                break;
            }
            if ((iValue & (1 << iType)) == 0)
            {
                break;
            }
            iLastOpenedIndex = i;
        }
        if (iLastOpenedIndex == -1)
        {
            return 0;
        } 
        else
        {
            return iLastOpenedIndex;
        }
    }

    public bool GetLevelOpened(int nLevel, int eDiff)
    {
        // Level 0 counts as open for every difficulty and needs no level data.
        if (nLevel == 0)
        {
            return true;
        }
        SCDataLevels kSCDataLevels = GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
        if (kSCDataLevels == null)
        {
            return false;
        }
        if (nLevel >= kSCDataLevels.normalopen.Count)
        {
            return false;
        }
        // Difficulties 0, 1 and 7 test bits 1, 2 and 128, which is 1 << eDiff in each case. Any
        // other difficulty returns false.
        if (eDiff == 0)
        {
            return ((kSCDataLevels.normalopen[nLevel] & 1) != 0);
        } 
        else if (eDiff == 1)
        {
            return ((kSCDataLevels.normalopen[nLevel] & 2) != 0);
        }
        else if (eDiff == 7)
        {
            return ((kSCDataLevels.normalopen[nLevel] & 128) != 0);
        }
        return false;
    }

    public int GetLevelStar(int nLevelIndex, int iType)
    {
        SCDataLevels kSCDataLevels = GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
        if (kSCDataLevels == null)
        {
            return 0;
        }
        if (nLevelIndex < 0)
        {
            return 0;
        }
        // Type 0 reads normal stars and type 1 reads hell stars. Indices past the end of the list,
        // and any other type, give 0.
        if (iType == 0)
        {
            if (kSCDataLevels.normalstars.Count <= nLevelIndex)
            {
                return 0;
            } 
            else
            {
                return kSCDataLevels.normalstars[nLevelIndex];
            }
        }
        else if (iType == 1)
        {
            if (kSCDataLevels.hellstars.Count <= nLevelIndex)
            {
                return 0;
            }
            else
            {
                return kSCDataLevels.hellstars[nLevelIndex];
            }
        }
        return 0;
    }

    public int GetLevelOpenedValue(int nLevel)
    {
        SCDataLevels kSCDataLevels = GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
        if (kSCDataLevels == null)
        {
            return 0;
        }
        // Index 0 is accepted here, while GetMaxOpenedIndex starts at 1 and treats 0 or less as
        // the end of the opened run.
        if (nLevel < 0 || nLevel >= kSCDataLevels.normalopen.Count)
        {
            return 0;
        }
		return kSCDataLevels.normalopen[nLevel];
    }

    public int GetIndexLimitValue(int iIndex)
    {
        LimitAsset rLimitAsset = GetDataObject<LimitAsset>(DataTypeIndex.DTI_Limit);
        if (rLimitAsset == null)
        {
            return 0;
        }

        // An index past the end of the list gives 0, the same as when limit data has not arrived.
        if (iIndex >= rLimitAsset.IntFlag.Count)
        {
            return 0;
        }
        return rLimitAsset.IntFlag[iIndex];
    }


    public int GetReservedInt32Value(int iIndex)
    {
        ReservedDataAsset rReservedDataAsset = GetDataObject<ReservedDataAsset>(DataTypeIndex.DTI_Reserved);
        if (rReservedDataAsset == null)
        {
            return 0;
        }

        // Same bounds rule as GetIndexLimitValue: an index past the end of the list or missing
        // reserved data gives 0.
        if (iIndex >= rReservedDataAsset.Int32Data.Count)
        {
            return 0;
        }
        return rReservedDataAsset.Int32Data[iIndex];
    }

    private void OnCardDataUpdate()
    {
        SCDataCards kCardInfo = GetDataObject<SCDataCards>(DataTypeIndex.DTI_Card);
        // When the deserialized card list is null, it is replaced with an empty list so readers
        // can iterate without a null check.
        if (kCardInfo.cards == null)
        {
            kCardInfo.cards = new List<SCDataCards.OneCard>();
        }
        IncreaseDirtyFlag(DataTypeIndex.DTI_Card);
    }

	public string GetHeadSprite(int iAvatarID)
	{
		// Maps avatar ids 0 to 5 to head sprite names; any other id returns an empty string.
		switch (iAvatarID)
		{
			case 0:
				return "M1_mani_head";
			case 1:
				return "M2_mani_head";
			case 2:
				return "M3_mani_head";
			case 3:
				return "W1_mani_head";
			case 4:
				return "W2_mani_head";
			case 5:
				return "W3_mani_head";
			default:
				return string.Empty;
		}
	}

    //商店

    //key:ID[0, 4]    value:Card
    private Dictionary<int, Card> m_kShopCardShow = new Dictionary<int, Card>();
    //key:shopID[0, 4]    value:recharge
    private Dictionary<int, int> m_kShopCardRecharge = new Dictionary<int, int>();
    //key:shopID[0, 4]    
    private Dictionary<int, int> m_kShopCardHasGot = new Dictionary<int, int>();
    /// <summary>
    /// Card from the last single-card shop response (rspType 2); it stays null until such a
    /// response arrives.
    /// </summary>
    private Card m_kShopRewardCard = null;

    private void AddOneShopCard(SCShopCardData card)
    {
        // goodsid is the slot key and must lie in 0 to 4, since nMaxShowCardNum is 5. Each table
        // entry is removed before its new value is checked. A record rejected for a negative
        // consume count keeps the new card, loses its recharge entry and keeps the old status. A
        // record rejected for its status loses only the status entry.
        int index = card.goodsid;
        if (index < 0 || index >= nMaxShowCardNum)
        {
            Debug.LogError("error server data.");
            return;
        }
        if (m_kShopCardShow.ContainsKey(index))
        {
            m_kShopCardShow.Remove(index);
        }
        m_kShopCardShow.Add(index, new Card(card.cardID, card.cardLevel, card.cardAdvLevel));

        if (m_kShopCardRecharge.ContainsKey(index))
        {
            m_kShopCardRecharge.Remove(index);
        }
        if (card.consumeCount < 0)
        {
            Debug.LogError("error server data.");
            return;
        }
        m_kShopCardRecharge.Add(index, card.consumeCount);

        if (m_kShopCardHasGot.ContainsKey(index))
        {
            m_kShopCardHasGot.Remove(index);
        }
        // Only statuses 1, 2 and 3 are stored.
        if (card.cardStatus <= 0 || card.cardStatus >= 4)
        {
            Debug.LogError("error server data.");
            return;
        }
        m_kShopCardHasGot.Add(index, card.cardStatus);
    }

    private void OnShopDataUpdate()
    {
        SCRechargeReward rShopCardInfo = GetDataObject<SCRechargeReward>(DataTypeIndex.DTI_Shop);
        if (rShopCardInfo.cards == null)
        {
            rShopCardInfo.cards = new List<SCShopCardData>();
        }
        // rspType 1 refreshes every listed slot. rspType 2 is handled only when it carries exactly
        // one card, which becomes the free reward card and also updates its slot. Any other type
        // is only logged, but the counter is still raised below.
        if (rShopCardInfo.rspType == 1)
        {
            foreach (SCShopCardData card in rShopCardInfo.cards)
            {
                AddOneShopCard(card);
            }
        }
        else if (rShopCardInfo.rspType == 2)
        {
            if (rShopCardInfo.cards.Count == 1)
            {
                SCShopCardData card = rShopCardInfo.cards[0];
                m_kShopRewardCard = new Card(card.cardID, card.cardLevel, card.cardAdvLevel);

                AddOneShopCard(card);
            }
        }
        else 
        {
            Debug.LogError("unexist type.");
        }
        
        IncreaseDirtyFlag(DataTypeIndex.DTI_Shop);
    }

    public Card GetShopShowCardByShopID(int iIndex)
    {
        Card cardInfo = null;
        // Logs and returns null when no shop message has filled this slot.
        if (m_kShopCardShow.TryGetValue(iIndex, out cardInfo) == false)
        {
            Debug.LogError("have not got shop card id " + iIndex);
            return null;
        }

        return cardInfo;
    }


    public int GetRechargeNum(int iIndex)
    {
        int recharge = -1;
        // When the slot is missing, an error is logged and 0 is returned: TryGetValue sets the out
        // variable to its default on failure, which replaces the -1.
        if (m_kShopCardRecharge.TryGetValue(iIndex, out recharge) == false)
        {
            Debug.LogError("have not got shop recharge limit id " + iIndex);
        }

        return recharge;
    }

    public int GetShopCardStatus(int iIndex)
    {
        int iStatus = -1;
        // Same lookup as GetRechargeNum: a missing slot logs an error and returns 0.
        if (m_kShopCardHasGot.TryGetValue(iIndex, out iStatus) == false)
        {
            Debug.LogError("have not got shop recharge limit id " + iIndex);
        }

        return iStatus;
    }

    public Card GetFreeRewardCard()
    {
        return m_kShopRewardCard;
    }

    /// <summary>
    /// Limits the device report to one send per PlayerData instance, although user data messages
    /// can arrive many times.
    /// </summary>
    private bool _updateClientInfoDone = false;
    //玩家信息更新 -- 类似登陆事件
    private void OnUserDataUpdate()
    {
        // Runs on every user data message, so OnLoginSuccessed is called on each refresh, not only
        // the first.
        Game.Instance().OnLoginSuccessed();

        var clientInfo = new ClientInfo();
        clientInfo.deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
        clientInfo.iChannelType = (int)Singleton<SdkInterface>.Instance().Data.ChannelType;
        clientInfo.deviceModel = SystemInfo.deviceModel;
        clientInfo.deviceName = SystemInfo.deviceName;
        clientInfo.operatingSystem = SystemInfo.operatingSystem;
        clientInfo.processorCount = SystemInfo.processorCount;
        clientInfo.processorType = SystemInfo.processorType;
        clientInfo.supportedRenderTargetCount = SystemInfo.supportedRenderTargetCount;
        clientInfo.systemMemorySize = SystemInfo.systemMemorySize;
        clientInfo.network = Application.internetReachability.ToString();
        clientInfo.QualityLevel = Singleton<ConfigSystem>.Instance().GetInt(ConfigSystem.ConfigType.Effect_Quality).ToString();

        // Empty SDK values are replaced with fixed placeholders, so the report carries no empty
        // fields.
        if (string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkUId))
            clientInfo.sdkuid = "unknown";
        else
            clientInfo.sdkuid = Singleton<SdkInterface>.Instance().Data.SdkUId;
        if (string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkUname))
            clientInfo.sdkuname = "unknown";
        else
            clientInfo.sdkuname = Singleton<SdkInterface>.Instance().Data.SdkUname;
        if (string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkIpv4))
            clientInfo.sdkipv4 = "127.0.0.1";
        else
            clientInfo.sdkipv4 = Singleton<SdkInterface>.Instance().Data.SdkIpv4; 
        if (!_updateClientInfoDone)
        {
            Game.Instance().GetNetMsgSender().Send(clientInfo, ProtocolType.CS_CLIENT_INFO);
            _updateClientInfoDone = true;
        }
        Debug.Log("System Info deviceUniqueIdentifier " + SystemInfo.deviceUniqueIdentifier + " ChannelType " + Singleton<SdkInterface>.Instance().Data.ChannelType + " deviceModel " + SystemInfo.deviceModel + " deviceName " + SystemInfo.deviceName
                    + " operatingSystem " + SystemInfo.operatingSystem + " processorCount " + SystemInfo.processorCount + " processorType " + SystemInfo.processorType + " systemMemorySize " + SystemInfo.systemMemorySize );

        // GetPlayerID and GetPlayerName read this message's user data, because the shared receiver
        // stores the object before it invokes this callback.
        Singleton<SdkInterface>.Instance().EnterGame(SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID, Instance().GetPlayerID().ToString(), Instance().GetPlayerName());
    }

    /// <summary>
    /// 游戏逻辑服务器登陆成功
    /// </summary>
    private void OnRecieve_NEW_SCLogin(int iMsgType, MemoryStream kStream)
    {
        NSCLogin rLoginInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(NSCLogin)) as NSCLogin;
        // A zero uid is treated as no usable login, so nothing is stored or sent.
        if (rLoginInfo.uid == 0)
        {
            return;
        }

        Game.Instance().m_iUID = rLoginInfo.uid;

        // windows player 支持静默登录，ios pad 等没有静默登录，保存上次的登陆信息
        if (rLoginInfo.strMac != string.Empty)
        {
            Singleton<ConfigSystem>.Instance().SetInt(ConfigSystem.ConfigType.Accout_UID, rLoginInfo.uid);
            Singleton<ConfigSystem>.Instance().SetInt(ConfigSystem.ConfigType.Account_AID, rLoginInfo.aid);
            Singleton<ConfigSystem>.Instance().SetInt(ConfigSystem.ConfigType.Account_PID, rLoginInfo.playerid);
            Singleton<ConfigSystem>.Instance().SetString(ConfigSystem.ConfigType.Account_MacID, rLoginInfo.strMac);
            if (Application.isEditor)
            {
                // In the editor, each login appends its uid to a space-separated list under UIDS
                // and saves a per-uid record of mac, aid and server id.
                string strUids = PlayerPrefs.GetString("UIDS");
                PlayerPrefs.SetString("UIDS", strUids + " " + rLoginInfo.uid);
                PlayerPrefs.SetString("PINFO:" + rLoginInfo.uid, rLoginInfo.strMac + " " + rLoginInfo.aid + " " + rLoginInfo.serverid);
            }
        }

        Debug.Log("NEW_SCLogin UID " + rLoginInfo.uid + " AID " + rLoginInfo.aid + " PID " + rLoginInfo.playerid + " Json " + rLoginInfo.jsonParam + (" End"));
        //向逻辑服务器发送进游戏消息
        NEnterGame rEnterInfo = new NEnterGame();
        rEnterInfo.uid = rLoginInfo.uid;
        rEnterInfo.playerid = rLoginInfo.playerid;
        rEnterInfo.bDebug = 0;
        rEnterInfo.serverid = 0;

        int iChannelType = (int)Singleton<SdkInterface>.Instance().Data.ChannelType;
        if (CSVUtility.IsKakao())
        {
            iChannelType = 1000; //1000 added in server
        }
        // Prefixes the account with the channel type and a colon; for example, channel 3 and
        // account "abc" give "3:abc". When the channel check above is true, the channel type is
        // replaced with 1000.
        rEnterInfo.accountID =  iChannelType + ":" + rLoginInfo.accountID;

        // Parses the server's JSON parameters, sets the IP, UName and LoginType keys from SDK and
        // login state (overwriting any keys of those names), and sends the result back as
        // jsonParam.
        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(rLoginInfo.jsonParam);
        Debug.Log("SDK IP " + Singleton<SdkInterface>.Instance().Data.SdkIpv4);
        jsonData["IP"] = Singleton<SdkInterface>.Instance().Data.SdkIpv4;
        Debug.Log("Review SDK IP " + jsonData["IP"].ToJson());
        Debug.Log("jsonData " + jsonData.ToJson());
        Debug.Log("SDK UName " + Singleton<SdkInterface>.Instance().Data.SdkUname);
        jsonData["UName"] = Singleton<SdkInterface>.Instance().Data.SdkUname;
        Debug.Log("Review SDK UName " + jsonData["UName"].ToJson());
        Debug.Log("jsonData " + jsonData.ToJson());
        Debug.Log("SDK LoginType " + Singleton<SYSLogin>.Instance().m_nLoginType);
        jsonData["LoginType"] = Singleton<SYSLogin>.Instance().m_nLoginType;
        Debug.Log("Review SDK LoginType " + jsonData["LoginType"].ToJson());
        Debug.Log("jsonData " + jsonData.ToJson());

        Debug.Log("jsonData ToString " + jsonData.ToString());

        rEnterInfo.jsonParam = jsonData.ToJson();

        Debug.Log("Sent_EnterGame UID Begin");
        Game.Instance().GetNetMsgSender().Send(rEnterInfo, ProtocolType.N_ENTER_GAME);
        Debug.Log("Sent_EnterGame UID " + rLoginInfo.uid + " AID " + rLoginInfo.aid + " PID " + rLoginInfo.playerid);


        int iDeviceType = 0;
        int platform = (int)Singleton<SdkInterface>.Instance().Data.ChannelType;
        string userId = Singleton<PushInterface>.Instance().PushData.PushUserId;
        int nServerId = rLoginInfo.serverid;
        string requestPostData = Singleton<PushInterface>.Instance().PushData.PostDataUrl;
        // Appends a query string to the push service's post URL with device type 0, channel,
        // account, server id, player id and push user id. The account here is the raw accountID,
        // without the channel prefix used in the enter-game request.
        requestPostData = requestPostData + "?" + "device_type=" + iDeviceType + "&" + "platform=" + platform + "&" + "account=" + rLoginInfo.accountID +
            "&" + "server=" + nServerId + "&" + "uid=" + rLoginInfo.playerid + "&" + "user_id=" + userId;
        Debug.Log("Push send url=" + requestPostData);
        // The push request is made only when a push user id exists.
        if (userId != null && userId != string.Empty)
        {
            var www = new WWW(requestPostData);
            if (www.isDone)
            {

                Debug.Log("Push Data Send Successfully!");
            }
        }
    }

    /// <summary>
    /// 其它游戏事件
    /// </summary>
    private void OnRecieve_GameEvent(int iMsgType, MemoryStream kStream)
    {
        Instance().RecieveGameEvent(kStream, NetReciever.m_kSerializer);
    }
    private void OnRepeatBattleCount()
    {
        GameEvent kEvent = Instance().GetGameEvent();
        // Only event 46 with at least two int parameters updates the counters. Any other event, or
        // a shorter list, leaves them unchanged.
        if (kEvent.eventtype != 46)
        {
            return;
        }

        if (kEvent.intparam.Count < 2)
        {
            return;
        }
        m_iRepeatBattleCount = kEvent.intparam[0];
        m_iRepeatBattleBuyNum = kEvent.intparam[1];
    }

}
