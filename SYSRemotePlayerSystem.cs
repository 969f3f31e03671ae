/*
 * Tracks the other players shown in the scene as a dictionary keyed by id, with placeholder robot
 * entries in the unused id slots. The network handlers only buffer incoming add, remove and move
 * messages and raise m_bDirtyDataFlag. Update later applies that buffer to the player dictionary
 * and bumps a counter that views poll through GetDirtyFlag. Detailed per-player info is cached
 * separately, keyed by id, and refilled in place when a new copy arrives.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using sanguoprotocol;

//场景中其他玩家信息
public class SYSRemotePlayerSystem:Singleton<SYSRemotePlayerSystem>
{
    /// <summary>
    /// Entry in the scene player dictionary; robot entries carry only an id, and real entries are
    /// built from an add message.
    /// </summary>
    public class RemotePlayer
    {
        public uint playerid;                       //参照服务端,为1到200的数字,断线后复用
        public string playername;
        public int zhanLevel;                       //战斗力等级(非战斗力值)
        public int coreWarriorCardId;               //核心武将
        public int coreWarriorSkillId;              //核心武将技能
        public int avatarid;
        public bool bRobot = true;                  //默认为占位机器人
        public Vector3 position;
    }

    /// <summary>
    /// Cached profile of one remote player, filled from the server's detailed-info message and
    /// reused for later copies of the same id.
    /// </summary>
    public class RemotePlayerDetailedInfo
    {
        private const int m_nMaxWarriors = 5;   //最大武将个数

        public uint m_uiPlayerid = 0;
        public string m_strPlayerName;
        public int m_iZhanValue = 0;           //玩家战力值
        public int m_iZhanLvl = 0;
        public int m_iArenaLvl = 0;
        public int m_iChallengeDisable = 0;
        public int m_iTechGong = 0;            //3系科技等级
        public int m_iTechQiang = 0;
        public int m_iTechQi = 0;

        public int m_nWarriorsOnBattle = 0;   //玩家已上阵的武将个数

        /// <summary>
        /// Readers should use only the first m_nWarriorsOnBattle slots. Because the object is
        /// reused, later slots can still hold cards from an earlier fill.
        /// </summary>
        public Card[] m_kWarriorCards = new Card[m_nMaxWarriors];//玩家上阵的武将

        public RemotePlayerDetailedInfo()
        {

        }

        public void FillRPDetailedInfo(SCRemotePlayerDetailedInfo kSCRemotePlayerDetailedInfo)
        {
            // A negative id is outside the uint range, so the checked conversion throws
            // OverflowException instead of wrapping.
            m_uiPlayerid = checked((uint)kSCRemotePlayerDetailedInfo.iRemotePlayerID);
            m_strPlayerName = kSCRemotePlayerDetailedInfo.strRemotePlayerName;
            m_iZhanValue = kSCRemotePlayerDetailedInfo.iZhanValue;
            m_iZhanLvl = kSCRemotePlayerDetailedInfo.iZhanLvl;
            m_iArenaLvl = kSCRemotePlayerDetailedInfo.iArenaLvl;
            m_iChallengeDisable = kSCRemotePlayerDetailedInfo.challengeDisable;
            m_iTechGong = kSCRemotePlayerDetailedInfo.iTechGong;
            m_iTechQiang = kSCRemotePlayerDetailedInfo.iTechQiang;
            m_iTechQi = kSCRemotePlayerDetailedInfo.iTechQi;
            //武将阵容
            if (null != kSCRemotePlayerDetailedInfo.kTroopInfo)
            {
                m_nWarriorsOnBattle = kSCRemotePlayerDetailedInfo.kTroopInfo.Count;
                int iIndex = 0;
                // Cards are stored in message order into slots 0, 1, 2 and so on, matching
                // m_nWarriorsOnBattle.
                foreach (var kCard in kSCRemotePlayerDetailedInfo.kTroopInfo)
                {
                    if (null == m_kWarriorCards[iIndex])
                    {
                        m_kWarriorCards[iIndex] = new Card();
                    }
                    m_kWarriorCards[iIndex] = SYSCardSystem.ParseOneCardFromProto(kCard);
                    iIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Set by every network handler, even when deserialization yields null. Update clears it and
    /// returns early while it is false.
    /// </summary>
    private bool m_bDirtyDataFlag = false;
    /// <summary>
    /// Pending ids to remove. The handlers keep each id at most once and never leave an id in both
    /// this list and m_kViewAddInfo.
    /// </summary>
    List<uint> m_kViewRemovedInfo = new List<uint>();
    Dictionary<uint, RemotePlayerInfo> m_kViewAddInfo = new Dictionary<uint,RemotePlayerInfo>();
    /// <summary>
    /// Latest pending position diff per player. A newer diff for the same id overwrites the older
    /// one.
    /// </summary>
    Dictionary<uint, SCViewPositionDiffData> m_kViewDiffPositionInfo = new Dictionary<uint, SCViewPositionDiffData>();

    /// <summary>
    /// Change counter for views. It starts at -1 and Init's ResetPlayerInfo call raises it to 0.
    /// </summary>
    private int m_nDirtyFlag = -1;
    private Dictionary<uint, RemotePlayer> m_kPlayerInfo = new Dictionary<uint, RemotePlayer>();
    private Dictionary<uint, RemotePlayerDetailedInfo> m_kRemotePlayerDetailedInfo = new Dictionary<uint, RemotePlayerDetailedInfo>();

    public void Init()
    {
        // The pending buffers are cleared before the handlers are registered, so no message
        // buffered earlier can be applied against the freshly seeded robots.
        m_kPlayerInfo.Clear();
        m_kViewAddInfo.Clear();
        m_kViewDiffPositionInfo.Clear();
        m_kViewRemovedInfo.Clear();
        ResetPlayerInfo();
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageDispatcher.CSMsgs.CS_VIEW_ADD, OnRecieveAddData);
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageDispatcher.CSMsgs.CS_VIEW_REMOVE, OnRecieveRemoveData);
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageDispatcher.CSMsgs.CS_VIEW_POSITION_DIFF, OnRecieveMoveData);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventDef.GameEventTyp_CasualFight_Result, OnCasualFightResult);
    }
    //this function shouldn't be called every frame!
    public void Update()
    {
        bool bDirty = false;
        //copy the data to avoid lock in multithread environment
        if (!m_bDirtyDataFlag) return;
        m_bDirtyDataFlag = false;

        // The buffers are copied first and cleared only at the end, so the apply loops never
        // iterate a collection that the handlers also write to.
        List<uint> removedInfo = new List<uint>();
        Dictionary<uint, RemotePlayerInfo> addInfo = new Dictionary<uint, RemotePlayerInfo>();
        Dictionary<uint, SCViewPositionDiffData> diffPositionInfo = new Dictionary<uint, SCViewPositionDiffData>();
        foreach (var item in m_kViewRemovedInfo)
        {
            removedInfo.Add(item);
        }
        foreach (var item in m_kViewAddInfo)
        {
            addInfo.Add(item.Key, item.Value);
        }
        foreach (var item in m_kViewDiffPositionInfo)
        {
            diffPositionInfo.Add(item.Key, item.Value);
        }
        // Removals run before adds and adds before moves. A player added in this batch can
        // therefore take its position from a diff in the same batch. An id that is not present is
        // ignored.
        foreach (var removeid in removedInfo)
        {
            if (m_kPlayerInfo.ContainsKey(removeid))
            {
                m_kPlayerInfo.Remove(removeid);
                // Each real player that leaves is replaced by a robot in the lowest free id slot.
                AddOneRobot();
                if (!bDirty) bDirty = true;
            }
        }
        foreach (var item in addInfo)
        {
            RemotePlayer aplayer = new RemotePlayer();
            aplayer.playerid = item.Key;
            aplayer.avatarid = (int)item.Value.avatarid;
            aplayer.zhanLevel = item.Value.zhanLevel;
            aplayer.playername = item.Value.playername;
            aplayer.coreWarriorCardId = item.Value.coreWarriorCardId;
            aplayer.coreWarriorSkillId = item.Value.coreWarriorSkillId;
            aplayer.bRobot = false;
            // When an id already has an entry it is replaced by a fresh object, which resets its
            // position to Vector3.zero, and the robot count is left unchanged. Only a new id
            // displaces a robot.
            if (m_kPlayerInfo.ContainsKey(item.Key))
            {
                m_kPlayerInfo[item.Key] = aplayer;
            }
            else
            {
                RemoveOneRobot();
                m_kPlayerInfo.Add(item.Key, aplayer);
            }
            if (!bDirty) bDirty = true;
        }
        foreach (var item in diffPositionInfo)
        {
            if (m_kPlayerInfo.ContainsKey(item.Key))
            {
                var changedata = item.Value;
                var aplayer = m_kPlayerInfo[item.Key];
                // The server sends only x and z, so y is always 0.
                aplayer.position = new Vector3(changedata.destposx, 0, changedata.destposz);
                aplayer.zhanLevel = changedata.zhanLevel;
                m_kPlayerInfo[item.Key] = aplayer;
                if (!bDirty) bDirty = true;
            }
        }
        if (bDirty)
        {
            // The counter rises once per batch that changed something, not once per message.
            m_nDirtyFlag++;
        }

        m_kViewAddInfo.Clear();
        m_kViewRemovedInfo.Clear();
        m_kViewDiffPositionInfo.Clear();
    }

    public void ResetPlayerInfo()
    {
        // The counter is bumped first, so views rebuild even if the seeded set looks the same as
        // before.
        m_nDirtyFlag++;
        RemoveAllPlayers();
        //reset reserved player nums
        for (int i = 0; i < QualityManager.Instance().MaxActivePlayer; i++)
        {
            RemotePlayer robot = new RemotePlayer();
            robot.playerid = (uint)i;
            robot.bRobot = true;
            if (!m_kPlayerInfo.ContainsKey((uint)i))
            {
                m_kPlayerInfo.Add((uint)i, robot);
            }
        }
    }

    public void ReqRemotePlayerDetailedInfo(uint targetID)
    {
        // Only raises the request event with the id cast to int. The cache is updated only when
        // OnReceiveRemotePlayerDetailedInfo runs.
        Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventDef.GameEventTyp_ReqRemotePlayerDetailedInfo, (int)targetID);
    }

    private void AddOneRobot()
    {
        RemotePlayer robot = new RemotePlayer();
        // Takes the lowest id below MaxActivePlayer that has no entry. For example, with
        // MaxActivePlayer 3 and entries 0 (robot) and 2 (real), it adds robot 1. If every slot is
        // taken, nothing is added.
        for (int i = 0; i < QualityManager.Instance().MaxActivePlayer; i++)
        {
            if (!m_kPlayerInfo.ContainsKey((uint)i))
            {
                robot.playerid = (uint)i;
                robot.bRobot = true;
                m_kPlayerInfo.Add((uint)i, robot);
                break;
            }
        }
    }

    private void RemoveOneRobot()
    {
        // Only ids below MaxActivePlayer are checked. A real player using such an id is kept;
        // only robot entries are removed.
        for (int i = 0; i < QualityManager.Instance().MaxActivePlayer; i++)
        {
            // Removes the lowest-numbered robot. If no robot is found in range, the dictionary is
            // left unchanged.
            if (m_kPlayerInfo.ContainsKey((uint)i) && m_kPlayerInfo[(uint)i].bRobot)
            {
                m_kPlayerInfo.Remove((uint)i);
                break;
            }
        }
    }

    public void RemoveAllPlayers()
    {
        // Also drops buffered network changes, so messages that arrived before the reset are not
        // applied afterwards.
        m_kPlayerInfo.Clear();
        m_kViewAddInfo.Clear();
        m_kViewRemovedInfo.Clear();
        m_kViewDiffPositionInfo.Clear();
    }

    public int GetDirtyFlag()
    {
        // Callers compare this with the last value they saw in order to decide whether to rebuild.
        return m_nDirtyFlag;
    }

    public Dictionary<uint, RemotePlayer> GetPlayersInfo()
    {
        // Returns the live dictionary rather than a copy, so changes made by callers alter this
        // system's state. GetRemotePlayerInfo returns the same object.
        return m_kPlayerInfo;
    }

    //////////////////////
    //net receiving
    private void OnRecieveRemoveData(int iMsgType, MemoryStream kStream)
    {
        m_bDirtyDataFlag = true;
        SCViewPlayerRemoveList cks = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCViewPlayerRemoveList)) as SCViewPlayerRemoveList;
        if (null != cks)
        {
            if (null != cks.playerid)
            {
                foreach (int playerid in cks.playerid)
                {
                    var uplayerid = (uint)playerid;
                    // A removal cancels any pending add for the same id in this batch, so the
                    // player is not re-added by Update.
                    if (m_kViewAddInfo.ContainsKey(uplayerid))
                    {
                        m_kViewAddInfo.Remove(uplayerid);
                    }
                    if (!m_kViewRemovedInfo.Contains(uplayerid))
                    {
                        m_kViewRemovedInfo.Add(uplayerid);
                    }
                }
            }
        }
    }

    private void OnRecieveAddData(int iMsgType, MemoryStream kStream)
    {
        m_bDirtyDataFlag = true;
        SCViewPlayerAddList cks = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCViewPlayerAddList)) as SCViewPlayerAddList;
        if (null != cks)
        {
            if (null != cks.changedlist)
            {
                foreach (var data in cks.changedlist)
                {
                    // An add cancels a pending removal. Only the first add for an id in a batch is
                    // kept, and later adds for that id are ignored until Update clears the buffer.
                    if (m_kViewRemovedInfo.Contains((uint)data.playerid))
                    {
                        m_kViewRemovedInfo.Remove((uint)data.playerid);
                    }
                    if (!m_kViewAddInfo.ContainsKey((uint)data.playerid))
                    {
                        m_kViewAddInfo.Add((uint)data.playerid, data);
                    }
                }
            }
        }
    }

    private void OnRecieveMoveData(int iMsgType, MemoryStream kStream)
    {
        m_bDirtyDataFlag = true;
        SCViewPositionDiffData cks = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCViewPositionDiffData)) as SCViewPositionDiffData;
        if (null != cks)
        {
            if (!m_kViewDiffPositionInfo.ContainsKey((uint)cks.playerid))
            {
                m_kViewDiffPositionInfo.Add((uint)cks.playerid, cks);
            }
            else
            {
                m_kViewDiffPositionInfo[(uint)cks.playerid] = cks;
            }
        }
    }

    public void OnReceiveRemotePlayerDetailedInfo()
    {
        SCRemotePlayerDetailedInfo kSCRemotePlayerDetailedInfo = PlayerData.Instance().GetDataObject<SCRemotePlayerDetailedInfo>(DataTypeIndex.DTI_RemotePlayerDetailedInfo);
        if (null == kSCRemotePlayerDetailedInfo)
            return;

        uint uiPlayerid = checked((uint)kSCRemotePlayerDetailedInfo.iRemotePlayerID);
        RemotePlayerDetailedInfo kRemotePlayerDetailedInfoOld = null;
        // Looks up any cached entry for this id. A missing entry is created and added, and an
        // existing one is refilled in place.
        m_kRemotePlayerDetailedInfo.TryGetValue(uiPlayerid, out kRemotePlayerDetailedInfoOld);
        if (null == kRemotePlayerDetailedInfoOld)
        {
            RemotePlayerDetailedInfo kRemotePlayerDetailedInfoNew = new RemotePlayerDetailedInfo();
            kRemotePlayerDetailedInfoNew.FillRPDetailedInfo(kSCRemotePlayerDetailedInfo);
            m_kRemotePlayerDetailedInfo.Add(uiPlayerid, kRemotePlayerDetailedInfoNew);
        }
        else
        {
            kRemotePlayerDetailedInfoOld.FillRPDetailedInfo(kSCRemotePlayerDetailedInfo);
            m_kRemotePlayerDetailedInfo[uiPlayerid] = kRemotePlayerDetailedInfoOld;
        }
    }

    public RemotePlayerDetailedInfo GetRemotePlayerDetailedInfo(uint uiRemotePlayerId)
    {
        RemotePlayerDetailedInfo rpdi = null;
        m_kRemotePlayerDetailedInfo.TryGetValue(uiRemotePlayerId, out rpdi);
        return rpdi;
    }


    public Dictionary<uint, RemotePlayer> GetRemotePlayerInfo()
    {
        return m_kPlayerInfo;
    }

    //Echo for Casual Fight Result
    private void OnCasualFightResult()
    {
        GameEvent kCreateResourceEvent = PlayerData.Instance().GetGameEvent();

        // intparam[0] selects between the two result texts, and strparam[0] is placed into the
        // notice format with the chosen text.
        int isWin = kCreateResourceEvent.intparam[0];
        string strFightResultOwner = kCreateResourceEvent.strparam[0];
        string strFightResult = (isWin != 1) ? ConstString.casual_fight_result_won : ConstString.casual_fight_result_beaten;
        string strNoticeStr = string.Format(ConstString.casual_fight_result, strFightResultOwner, strFightResult);
        SYSInfoSystem.Instance().AddUIMessageNotice(strNoticeStr);
    }
}
