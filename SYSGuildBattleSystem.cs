/*
 * Holds the client-side state of a two-guild war over a map of city buildings and routes, and the
 * request/response plumbing around it. Init registers network handlers by numeric message ID and
 * builds the city and route geometry once from a prefab. Full snapshots (OnGuildWarInfo) rebuild
 * the building and warrior tables; incremental notifications (OnNotify*) patch them, recompute
 * scores and bump the dirty counters. Side lists such as rankings, bids and pair info are
 * deserialized into private fields, announced through PlayerData dirty flags and returned by
 * getters. Battle feeds are turned into coloured text and queued in two FIFO notice lists that
 * callers drain.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using sanguoprotocol;
using ProtoBuf;

public class SYSGuildBattleSystem : Singleton<SYSGuildBattleSystem>
{
    /// <summary>
    /// Age limit in seconds for a guild command: server time minus the command's send_time must be
    /// below this. For example, sent at 1000 and read at 1090 gives 90, so the city is focused; at
    /// 1130 it is not.
    /// </summary>
    private const float CmdValidTime = 120.0f;

    public EViewType m_eCurrentView;
    public int m_iCityID;

    /// <summary>
    /// Counters that only grow: each change to battle, feed or building data adds one, so a reader
    /// can spot new data by comparing with the value it last saw.
    /// </summary>
    public int m_nBattleDirty
    {
        get;
        private set;
    }
    public int m_nFeedDirty
    {
        get;
        private set;
    }
    public int m_nBuildingDirty
    {
        get;
        private set;
    }
    public bool m_bFighting;
    public bool m_bKicked;
    public uint m_iSeasonID;
    public uint m_iRoundID;
    public uint m_iStage;
    public uint m_iStageEndTime;
    /// <summary>
    /// Building the local player stands in, taken from snapshots and notifications;
    /// OnNotifyPlayerState sets it to 0 while the player is between two buildings.
    /// </summary>
    public uint m_iMyCityID = 0;
    public int m_iGuildTitle = 0;
    public uint m_iMyKillCount = 0;
    public uint m_iMyBattleCount = 0;
    public uint m_iBuyCount = 0;
    /// <summary>
    /// Side scores derived by _RefreshWarData from building ownership and per-building CSV scores.
    /// </summary>
    public int m_iPointRed = 0;
    public int m_iPointBlue = 0;
    public uint m_iGuildIDRed = 0;
    public uint m_iGuildIDBlue = 0;

    public uint m_iServerIDRed = 0;
    public uint m_iServerIDBlue = 0;

    public uint m_iGuildIDWin = 0;
    public uint m_iGuildIDLose = 0;
    public uint m_iTotalMemberRed = 0;
    public uint m_iTotalMemberBlue = 0;
    public uint m_iViewGuild = 0;
    public uint m_iTired = 0;
    public uint m_iTargetBuilding = 0;
    public uint m_iDefenceCity = 0;

    /// <summary>
    /// Keyed by building ID; filled only by OnGuildWarInfo, while later notifications update
    /// entries already present.
    /// </summary>
    public Dictionary<int, GuildBattleBuildingData> m_kBuildInfoList = new Dictionary<int, GuildBattleBuildingData>();
    /// <summary>
    /// Keyed by player ID; cleared and refilled on each full snapshot, patched by
    /// OnNotifyPlayerState.
    /// </summary>
    public Dictionary<int, GuildBattleWarriorData> m_kWarriors = new Dictionary<int, GuildBattleWarriorData>();

    /// <summary>
    /// FIFO queues of formatted notice text; AddTitleNotice/AddNoticeKillInfo append,
    /// GetTitleNotice/GetNoticeKillInfo remove from the front.
    /// </summary>
    public List<string> m_kNoticeTitle = new List<string>();
    public List<string> m_kNoticeKillInfo = new List<string>();

    public bool m_bInit = false;
    public bool m_bInBattle = false;
    public int m_iMyState = -1;
    public uint m_iMaxBattleCount = 5;
    public bool m_bStageDeploy = false;

    public string m_strNameRed = string.Empty;
    public string m_strNameBlue = string.Empty;
    /// <summary>
    /// Assigned when no guild base info exists; compared against the red and blue guild IDs by
    /// GetJoin, GetMySide and the feed formatting.
    /// </summary>
    public uint m_iMyGuildID = 99999999;
    public string m_sDefeatEnemy = string.Empty;

    public bool m_bMove = true;
    public EGuideState m_ePreviewPath = EGuideState.Over;

    private sanguoprotocol.SCGuildWarPairInfo GuildWarPairInfo;
    private sanguoprotocol.SCGroupServerGuilds GuildWarJoinList;
    private sanguoprotocol.SCGlobalGuildInfo GuildLeaderInfo;
    private sanguoprotocol.SCGuildWarGlobalGuildRanking GuildRank;
    private sanguoprotocol.SCGuildWarGlobalPlayerRanking PlayerRank;
    private sanguoprotocol.SCGuildWarPairInfo GuildWarSituation;
    private sanguoprotocol.SCNotifyGuildWarStage GuildWarStage;
    private sanguoprotocol.SCGetAllGuildWarBidInfo GuildBidInfo;
    private sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking PlayerRankInfo;
    /// <summary>
    /// Server and guild last passed to GetBattleData, reused by ReEntryWar and by the stage 1 to 2
    /// transition in OnNotifyWarStage.
    /// </summary>
    private uint m_nReqServerID;
    private uint m_nReqGuildID;

    /// <summary>
    /// Buildings named by recent guild commands; cleared on each snapshot and appended on each
    /// valid command, so the same ID can appear more than once.
    /// </summary>
    public List<uint> m_lFocusCity = new List<uint>();
    public static int m_siCityCount = 12;
    public static float ms_fPathRate = 15f;
    public static int ms_nFocusCount = 3;

    public int m_iCmdBuilding = 0;
    /// <summary>
    /// OnNotifyCmd copies m_fCmdTime into m_fLastCmdTime; the GUILD_WAR_CMD event copies it back
    /// and shows the cooldown notice.
    /// </summary>
    public float m_fCmdTime = 0.0f;
    public float m_fLastCmdTime = 0.0f;
    public bool m_bFightingWhenEnter = false;
    public EActionStateType m_eMyStatyType;

    /// <summary>
    /// Must run before any war message arrives, since the handlers below are what route server
    /// messages into this object. Text info and path geometry are built last because they only read
    /// CSV tables and resources.
    /// </summary>
    public void Init()
    {
        m_bInit = true;
        MessageDispatcher.Instance().RegeditMsgFunc(723, this.OnRecGuildWarList);  // CS_REQ_GUILD_WAR_GROUP_ALL_PAIRS_INFO
        MessageDispatcher.Instance().RegeditMsgFunc(718, this.OnRecGuildWarJoinList);   // CS_REQ_GROUP_SERVER_GUILDS
        MessageDispatcher.Instance().RegeditMsgFunc(720, this.OnRecGuildLeaderInfo);
        MessageDispatcher.Instance().RegeditMsgFunc(727, this.OnRecAllGuildList);
        MessageDispatcher.Instance().RegeditMsgFunc(729, this.OnRecPlayerList);
        MessageDispatcher.Instance().RegeditMsgFunc(722, this.OnRecGuildWarSituation);
        MessageDispatcher.Instance().RegeditMsgFunc(702, this.OnRecGuildWarBidInfo);
        MessageDispatcher.Instance().RegeditMsgFunc(704, this.OnRecGuildWarDoBid);
        MessageDispatcher.Instance().RegeditMsgFunc(733, this.OnRecKillList);

        MessageDispatcher.Instance().RegeditMsgFunc(740, this.OnNotifyBattle);
        // 聊天信息
        MessageDispatcher.Instance().RegeditMsgFunc(735, this.OnBattleFeed);
        // 聊天信息-玩家
        MessageDispatcher.Instance().RegeditMsgFunc(747, this.OnBattleInfo);
        MessageDispatcher.Instance().RegeditMsgFunc(744, this.OnBattleOver);

        MessageDispatcher.Instance().RegeditEventFunc(GameEventID.GUILD_WAR_CMD, OnGuildCmd);

        _InitTextInfo();
        _InitPath();
    }

    /// <summary>
    /// Reads city centers and route points from child names in a prefab; skipped when routes
    /// already exist, and aborts quietly if the prefab cannot load.
    /// </summary>
    void _InitPath()
    {
        if (!Singleton<SYSGuildBattleSystem>.Instance().PathInit())
        {
            GameObject rRoot = ResourceMgr.SyncLoadResource<GameObject>("UI/Path_Points_Prefab", true);
            if (rRoot == null)
            {
                return;
            }

            Transform rRootTrans = rRoot.transform;
            // Arrays are sized city count plus one so city IDs 1..12 index directly; slot 0 stays
            // unused.
            Vector3[] aCenter = new Vector3[SYSGuildBattleSystem.m_siCityCount + 1];
            List<Vector3>[] aStart = new List<Vector3>[SYSGuildBattleSystem.m_siCityCount + 1];
            List<Vector3>[] aEnd = new List<Vector3>[SYSGuildBattleSystem.m_siCityCount + 1];

            // First pass collects every city center, because the second pass needs both endpoint
            // centers of each route. A child named "City5" gives Substring(4) = "5", so its local
            // position lands in aCenter[5].
            for (int j = 0; j < rRootTrans.childCount; j++)
            {
                Transform child = rRootTrans.GetChild(j);
                if (child.name.Contains("City"))
                {
                    int index = Convert.ToInt32(child.name.Substring(4));

                    aCenter[index] = child.localPosition;
                }
            }

            for (int j = 0; j < rRootTrans.childCount; j++)
            {
                Transform child = rRootTrans.GetChild(j);
                // A name such as "Battle_3_5_7" splits to [3,5,7]: the position becomes a battle
                // spot of city 3, and of the routes keyed 503 and 703 that lead from 5 and 7 into
                // 3.
                if (child.name.Contains("Battle"))
                {
                    string[] splitTemp = child.name.Split('_');
                    int[] indexTemp = new int[splitTemp.Length - 1];
                    for (int i = 1; i < splitTemp.Length; i++)
                    {
                        indexTemp[i - 1] = Convert.ToInt32(splitTemp[i]);
                    }

                    Singleton<SYSGuildBattleSystem>.Instance().AddBattlePos(indexTemp[0], child.localPosition, child.localScale);
                    for (int i = 1; i < indexTemp.Length; i++)
                    {
                        Singleton<SYSGuildBattleSystem>.Instance().AddBattlePos(indexTemp[i], indexTemp[0], child.localPosition, child.localScale);
                    }
                }
                else if (!child.name.Contains("City"))
                {
                    // Any other child is a route point named "src-dst-index"; for example "3-5-2"
                    // adds point 2 to the 3→5 route and its 5→3 reverse.
                    string[] splitTemp = child.name.Split('-');

                    int iSrcID = Convert.ToInt32(splitTemp[0]);
                    int iDstID = Convert.ToInt32(splitTemp[1]);
                    int iIndex = Convert.ToInt32(splitTemp[2]);

                    Singleton<SYSGuildBattleSystem>.Instance().AddPath(iSrcID, iDstID, iIndex, child.localPosition, aCenter[iSrcID], aCenter[iDstID]);
                }
            }
            // Route lengths are computed only after every point is in place, since points may
            // arrive out of index order.
            Singleton<SYSGuildBattleSystem>.Instance().CaculatePath();
        }
    }
    /// <summary>
    /// Runs only when the local guild is one of the two combatants. Any warrior in state 2 whose
    /// end time has passed triggers an act_type 4 request naming that warrior and guild.
    /// </summary>
    public void Update()
    {
        if ((m_iMyGuildID == m_iGuildIDRed) || (m_iMyGuildID == m_iGuildIDBlue))
        {
            foreach (KeyValuePair<int, GuildBattleWarriorData> item in m_kWarriors)
            {
                GuildBattleWarriorData rData = item.Value;
                if (rData.m_iState == 2 && Time.time > rData.m_fEndTime)
                {
                    // Pushes the end time a day ahead so the request goes out once rather than
                    // every frame until the server sends new state.
                    rData.m_fEndTime = Time.time + 24f * 3600f;
                    CSReqGuildWarAct rReq = new CSReqGuildWarAct();
                    rReq.act_type = 4;
                    rReq.player_id = rData.m_iID;
                    rReq.guild_id = rData.m_iGuildID;
                    Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_ACT);
                }
            }
        }
    }


    /// <summary>
    /// Upsert by player ID: creates the PlayerInfo on first sight, then overwrites all four fields.
    /// </summary>
    public void SetPlayer(int id, string name, int zhanli, List<int> csvids)
    {
        PlayerInfo player = null;
        if (!m_kPlayers.TryGetValue(id, out player))
        {
            player = new PlayerInfo();
            m_kPlayers.Add(id, player);
        }

        player.id = id;
        player.name = name;
        player.zhanli = zhanli;
        player.csvids = csvids;
    }

    public PlayerInfo GetPlayer(int id)
    {
        PlayerInfo player = null;
        m_kPlayers.TryGetValue(id, out player);

        return player;
    }

    private Dictionary<int, PathData> m_kPathMap = new Dictionary<int, PathData>();
    private Dictionary<int, CityPoint> m_kCityMap = new Dictionary<int, CityPoint>();
    public List<string> m_kNotices = new List<string>();
    public Dictionary<int, PlayerInfo> m_kPlayers = new Dictionary<int, PlayerInfo>();

    public bool PathInit()
    {
        return this.m_kPathMap.Count > 0;
    }

    /// <summary>
    /// Packs a directed city pair into one key: 3 and 7 give 307, the reverse direction 703. Pairs
    /// stay distinct while destination IDs are below 100.
    /// </summary>
    int GetPathKey(int iSrcID, int iDstID)
    {
        return (iSrcID * 100 + iDstID);
    }

    public void CaculatePath()
    {
        foreach (PathData item in this.m_kPathMap.Values)
        {
            item.CaculateLength();
        }
    }

    /// <summary>
    /// Each point is stored on both the forward route and its reverse. The reverse is flagged
    /// m_bBack and centred on the destination, while the forward route is centred on the source.
    /// Only the source city gets a CityPoint record here; its center is overwritten on each call.
    /// </summary>
    public void AddPath(int iSrcID, int iDstID, int iIndex, Vector3 point, Vector3 srcCenter, Vector3 dstCenter)
    {
        int iID = GetPathKey(iSrcID, iDstID);
        PathData rData = null;
        if (!m_kPathMap.TryGetValue(iID, out rData))
        {
            rData = new PathData();
            rData.m_iID = iID;
            m_kPathMap.Add(iID, rData);
        }
        rData.AddPoint(iIndex, point);
        rData.m_kCenterPos = srcCenter;

        iID = GetPathKey(iDstID, iSrcID);
        if (!m_kPathMap.TryGetValue(iID, out rData))
        {
            rData = new PathData();
            rData.m_iID = iID;
            rData.m_bBack = true;
            m_kPathMap.Add(iID, rData);
        }
        rData.AddPoint(iIndex, point);
        rData.m_kCenterPos = dstCenter;

        CityPoint cityData = null;
        if (!m_kCityMap.TryGetValue(iSrcID, out cityData))
        {
            cityData = new CityPoint();
            cityData.m_iID = iSrcID;
            cityData.m_kCenterPos = srcCenter;
            m_kCityMap.Add(iSrcID, cityData);
        }
        else
        {
            cityData.m_kCenterPos = srcCenter;
        }
    }

    /// <summary>
    /// City-level battle spot: creates the CityPoint without a center if the city was not yet seen.
    /// </summary>
    public void AddBattlePos(int iSrcID, Vector3 point1, Vector3 point2)
    {
        CityPoint rData = null;
        if (!m_kCityMap.TryGetValue(iSrcID, out rData))
        {
            rData = new CityPoint();
            rData.m_iID = iSrcID;
            m_kCityMap.Add(iSrcID, rData);
        }

        rData.AddBattlePos(point1, point2);
    }

    /// <summary>
    /// Route-level battle spot, creating the route entry if it does not exist yet.
    /// </summary>
    public void AddBattlePos(int iSrcID, int iDstID, Vector3 point1, Vector3 point2)
    {
        int iID = GetPathKey(iSrcID, iDstID);
        PathData rData = null;
        if (!m_kPathMap.TryGetValue(iID, out rData))
        {
            rData = new PathData();
            rData.m_iID = iID;
            m_kPathMap.Add(iID, rData);
        }

        rData.AddBattlePoint(point1, point2);
    }

    public PathData GetPath(int iSrcID, int iDstID)
    {
        int iID = GetPathKey(iSrcID, iDstID);
        if (this.m_kPathMap.ContainsKey(iID))
        {
            return this.m_kPathMap[iID];
        }

        return null;
    }

    /// <summary>
    /// Looks up the from→to route first and falls back to the destination city when no such route
    /// exists. An id of 0 picks a random spot; any other id selects a specific one. Returns null
    /// when neither route nor city is known.
    /// </summary>
    public BattlePair GetBattlePos(int from, int to, int id)
    {
        int iID = GetPathKey(from, to);
        if (this.m_kPathMap.ContainsKey(iID))
        {
            if (id == 0)
            {
                return this.m_kPathMap[iID].GetBattlePosRandom();
            }
            else
            {
                return this.m_kPathMap[iID].GetBattlePos(id);
            }
        }
        else if (this.m_kCityMap.ContainsKey(to))
        {
            if (id == 0)
            {
                return this.m_kCityMap[to].GetRandomPos();
            }
            else
            {
                return this.m_kCityMap[to].GetBattlePos(id);
            }
        }
        return null;
    }

    /// <summary>
    /// Returns Vector3.zero for an unknown city ID.
    /// </summary>
    public Vector3 GetPlacePos(int iPlace)
    {
        if (this.m_kCityMap.ContainsKey(iPlace))
        {
            return this.m_kCityMap[iPlace].m_kCenterPos;
        }
        return Vector3.zero;
    }

    #region Server2Client
    // GO数据处理相关
    public void GetBattleData(uint nServerId, uint nGuildId)
    {
        // Remembered so later re-requests target the same guild war.
        m_nReqServerID = nServerId;
        m_nReqGuildID = nGuildId;
		CSReqGuildWarInfo rReq = new CSReqGuildWarInfo();
        rReq.guild_id = nGuildId;
        rReq.server_id = nServerId;
		Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_INFO);
    }

    /// <summary>
    /// Re-requests war info only while no winner is recorded. The scene load is guarded by
    /// m_bInBattle, so it happens at most once until that flag is cleared elsewhere.
    /// </summary>
    public void ReEntryWar()
    {
        if (m_iGuildIDWin == 0)
        {
            CSReqGuildWarInfo rReq = new CSReqGuildWarInfo();
            rReq.guild_id = m_nReqGuildID;
            rReq.server_id = m_nReqServerID;
            Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_INFO);
        }

        if (!m_bInBattle)
        {
            m_eCurrentView = EViewType.EVT_None;
            m_bInBattle = true;
            Game.Instance().LoadScene(ELevel.LVL_Guild_Battle, true, false, 1);
        }
    }

    public GuildBattleWarriorData GetWarriorData(int iID)
    {
        if (m_kWarriors.ContainsKey(iID))
        {
            return m_kWarriors[iID];
        }

        return null;
    }

    public bool RemoveWarriorData(int iID)
    {
        if (m_kWarriors.ContainsKey(iID))
        {
            m_kWarriors.Remove(iID);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Adds the warrior only when its ID is not in the table yet.
    /// </summary>
    void _UpdateBattleWarriorData(GuildBattleWarriorData rData)
    {
        GuildBattleWarriorData rOld = GetWarriorData((int)rData.m_iID);
        if (rOld != null)
        {
            rOld = rData;
        }
        else
        {
            m_kWarriors.Add((int)rData.m_iID, rData);
        }
    }

    // 城战详细信息
    public void OnGuildWarInfo()
    {
        m_bFightingWhenEnter = false;
        m_iGuildIDWin = 0;
        m_iGuildIDLose = 0;
        m_ePreviewPath = EGuideState.Over;
        m_iDefenceCity = 0;
        // The local guild ID comes from the guild system; the fallback value is used when the
        // player has no guild data.
        if (Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo() != null)
        {
            m_iMyGuildID = Singleton<SYSGuild>.Instance().OnGetGuildBaseInfo().guild_info.id;
        }
        else
        {
            m_iMyGuildID = 99999999;
        }

        SCGuildWarInfo rData = PlayerData.Instance().GetDataObject<SCGuildWarInfo>(DataTypeIndex.DTI_GuildWarInfo);
        if (rData == null)
        {
            return;
        }

        if (rData.season_info != null)
        {
            m_iSeasonID = rData.season_info.guild_war_idx;
            m_iRoundID = rData.season_info.round_idx;
            m_iStage = rData.season_info.stage_idx;
            m_iStageEndTime = rData.season_info.stage_end_time;
        }

        m_iMyCityID = rData.cur_building_id;
        // A nonzero current building makes the client send an act_type 0 request for that
        // building.
        if (m_iMyCityID != 0)
        {
            CSReqGuildWarAct rReq = new CSReqGuildWarAct();
            rReq.act_type = 0;
            rReq.building_id = m_iMyCityID;
            Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_ACT);
        }

        if (rData.player_info != null)
        {
            m_iMyKillCount = rData.player_info.win_count;
            m_iMyBattleCount = rData.player_info.battle_count;
            m_iBuyCount = rData.player_info.buy_battle_count;
        }
        else
        {
            m_iMyKillCount = 0;
            m_iMyBattleCount = 0;
            m_iBuyCount = 0;
        }

        m_strNameRed = rData.pair_info.guild_info_a.guild_name;
        m_strNameBlue = rData.pair_info.guild_info_b.guild_name;
        m_iGuildIDRed = rData.pair_info.guild_info_a.guild_id;
        m_iGuildIDBlue = rData.pair_info.guild_info_b.guild_id;
        m_iTotalMemberRed = rData.pair_info.guild_info_a.mem_count;
        m_iTotalMemberBlue = rData.pair_info.guild_info_b.mem_count;
        m_iServerIDRed = rData.pair_info.guild_info_a.server_id;
        m_iServerIDBlue = rData.pair_info.guild_info_b.server_id;

        // A result exists only if either battle result is nonzero; a nonzero battle_rlt_a makes
        // guild A (red) the winner, otherwise guild B wins. For example a=0, b=1 gives blue as
        // winner and red as loser.
        if ((rData.pair_info.battle_rlt_a + rData.pair_info.battle_rlt_b) > 0)
        {
            if (rData.pair_info.battle_rlt_a != 0)
            {
                m_iGuildIDWin = rData.pair_info.guild_info_a.guild_id;
                m_iGuildIDLose = rData.pair_info.guild_info_b.guild_id;
            }
            else
            {
                m_iGuildIDWin = rData.pair_info.guild_info_b.guild_id;
                m_iGuildIDLose = rData.pair_info.guild_info_a.guild_id;
            }
        }

        m_iGuildTitle = (int)rData.guild_title;

        m_kBuildInfoList.Clear();
        if (rData.building_states != null)
        {
            for (int i = 0; i < rData.building_states.Count; i++)
            {
                // Building ID 0 entries are skipped, so they never enter the table.
                if (rData.building_states[i].building_id == 0)
                {
                    continue;
                }

                GuildBattleBuildingData rTmp = new GuildBattleBuildingData(rData.building_states[i].building_id);
                rTmp.SetBuildingStateNode(rData.building_states[i]);
                m_kBuildInfoList.Add((int)rData.building_states[i].building_id, rTmp);
            }
            // Scores are recomputed only when building states arrived, and after the red and blue
            // guild IDs above are set, since ownership is matched against them.
            this._RefreshWarData();
        }

        m_iTargetBuilding = 0;
        if (rData.self_state != null && rData.self_state.state == 2)
        {
            m_iTargetBuilding = rData.self_state.to_building_id;
        }

        m_kWarriors.Clear();
        if (rData.player_states != null)
        {
            for (int i = 0; i < rData.player_states.Count; i++)
            {
                GuildWarPlayerState rPlayer = rData.player_states[i];
                GuildBattleWarriorData rWarriro = GetWarriorData((int)rPlayer.player_id);
                if (rWarriro != null)
                {
                    rWarriro.SetData(rPlayer);
                }
                else
                {
                    rWarriro = new GuildBattleWarriorData();
                    rWarriro.SetData(rPlayer);
                    _UpdateBattleWarriorData(rWarriro);
                }

                // For the local player, the city is updated only while standing still (from equals
                // to); the target building is kept only in state 2, and state 1 on entry marks
                // m_bFightingWhenEnter.
                if (rPlayer.player_id == PlayerData.Instance().GetPlayerID())
                {
                    if (rPlayer.from_building_id == rPlayer.to_building_id)
                    {
                        m_iMyCityID = rPlayer.from_building_id;
                    }
                    m_iTired = rPlayer.tired_layer;
                    m_iTargetBuilding = 0;
                    if (rPlayer.state == 2)
                    {
                        m_iTargetBuilding = rPlayer.to_building_id;
                    }

                    m_iMyState = (int)rPlayer.state;
                    m_bFightingWhenEnter = m_iMyState == 1;

                    _UpdateStateType(rPlayer);
                }
            }
        }

        m_lFocusCity.Clear();
        // Only a command younger than CmdValidTime focuses its city.
        if ((rData.cmd != null) && (((int)Singleton<UT_TimeSystem>.Instance().GetServerTime()) - (int)rData.cmd.send_time < CmdValidTime))
        {
            m_lFocusCity.Add(rData.cmd.building_id);
        }

        m_bInit = true;
        m_nBattleDirty += 1;

        if (!m_bInBattle)
        {
            m_bInBattle = true;
            m_eCurrentView = EViewType.EVT_None;
            Game.Instance().LoadScene(ELevel.LVL_Guild_Battle, true, false, 1);
        }
    }

    /// <summary>
    /// Maps the local player's server state to an action type: state 0 at one building is Stay, 3
    /// is Fight_City, 1 is Fight, 0 between two buildings is Move. Any other state leaves the
    /// previous value untouched, as do records for other players.
    /// </summary>
    void _UpdateStateType(GuildWarPlayerState rData)
    {
        if (rData.player_id != PlayerData.Instance().GetPlayerID())
        {
            return;
        }

        if (rData.state == 0 && rData.from_building_id == rData.to_building_id)
        {
            this.m_eMyStatyType =  EActionStateType.EAST_Stay;
            return;
        }
        else if (rData.state == 3)
        {
            this.m_eMyStatyType = EActionStateType.EAST_Fight_City;
            return;
        }
        else if (rData.state == 1)
        {
            this.m_eMyStatyType = EActionStateType.EAST_Fight;
            return;
        }
        else if (rData.state == 0 && rData.from_building_id != rData.to_building_id)
        {
            this.m_eMyStatyType = EActionStateType.EAST_Move;
            return;
        }
        return;
    }

    /// <summary>
    /// Sums the CSV score of every building 1..12 owned by the red or the blue guild; a guild ID of
    /// 0 never matches. In stage 1 the nonzero side's score is copied to the other, so a red total
    /// of 30 with blue 0 shows 30 on both sides.
    /// </summary>
    public void _RefreshWarData()
    {
        int iScore_1 = 0;
        int iScore_2 = 0;
        for (int iID = 1; iID <= m_siCityCount; iID++)
        {
            GuildBattleBuildingData rData = null;
            if (m_kBuildInfoList.TryGetValue(iID, out rData))
            {
                int iScore = 0;
                if (CSVGuildWarBuildings.Instance().GetScore(iID, out iScore))
                {
                    if (m_iGuildIDRed != 0 && rData.m_iOwnerID == m_iGuildIDRed)
                    {
                        iScore_1 += iScore;
                    }
                    else if (m_iGuildIDBlue != 0 && rData.m_iOwnerID == m_iGuildIDBlue)
                    {
                        iScore_2 += iScore;
                    }
                }
            }
        }

        if (m_iStage == 1)
        {
            if (iScore_1 != 0)
            {
                iScore_2 = iScore_1;
            }
            else if (iScore_2 != 0)
            {
                iScore_1 = iScore_2;
            }
        }

        m_iPointRed = iScore_1;
        m_iPointBlue = iScore_2;
    }

    public void OnGuildWarAction()
    {
    }

    public void OnWarNotice()
    {
    }

    /// <summary>
    /// Attaches the viewed building's player list to the matching building; IDs not in the table
    /// are ignored, but the dirty counter still increases.
    /// </summary>
    public void OnViewBuildingInfo()
    {
        SCViewBuilding rData = PlayerData.Instance().GetDataObject<SCViewBuilding>(DataTypeIndex.DTI_GuildWarBuildingView);
        if (rData == null)
        {
            return;
        }

        GuildBattleBuildingData rBuildData = null;
        if (m_kBuildInfoList.TryGetValue((int)rData.building_state.building_id, out rBuildData) && rBuildData != null)
        {
            rBuildData.SetBuildPlayers(rData);
        }

        m_nBattleDirty += 1;
    }

    /// <summary>
    /// Patches only buildings already in the table, then recomputes scores; state nodes for unknown
    /// IDs are dropped.
    /// </summary>
    public void OnNotifyBuildingState()
    {
        SCNotifyBuildingState rData = PlayerData.Instance().GetDataObject<SCNotifyBuildingState>(DataTypeIndex.DTI_GuildWarBuildingState);
        if (rData == null || rData.state_info == null)
        {
            return;
        }

        GuildBattleBuildingData rBuildData = null;
        foreach (var pNode in rData.state_info)
        {
            if (m_kBuildInfoList.TryGetValue((int)pNode.building_id, out rBuildData) && rBuildData != null)
            {
                rBuildData.SetBuildingStateNode(pNode);
            }
        }
        _RefreshWarData();
        m_nBattleDirty += 1;
    }

    /// <summary>
    /// Updates or adds each reported warrior. The local player's record also refreshes the personal
    /// fields, including a city of 0 while moving and a target only in state 2.
    /// </summary>
    public void OnNotifyPlayerState()
    {
        SCNotifyGuildWarPlayerState rData = PlayerData.Instance().GetDataObject<SCNotifyGuildWarPlayerState>(DataTypeIndex.DTI_GuildWarPlayerState);
        if (rData == null || rData.player_state == null)
        {
            return;
        }

        foreach (var pPlayer in rData.player_state)
        {
            GuildBattleWarriorData rWarriro = GetWarriorData((int)pPlayer.player_id);

            if (pPlayer.player_id == PlayerData.Instance().GetPlayerID())
            {
                if (pPlayer.from_building_id == pPlayer.to_building_id)
                {
                    m_iMyCityID = pPlayer.from_building_id;
                }
                else
                {
                    m_iMyCityID = 0;
                }
                m_iTired = pPlayer.tired_layer;
                if (pPlayer.state == 2)
                {
                    m_iTargetBuilding = pPlayer.to_building_id;
                }
                else
                {
                    m_iTargetBuilding = 0;
                }

                // In stage 1, state 5 marks the player as kicked; any other state records the from
                // building as the defence city.
                if (m_iStage == 1)
                {
                    if (pPlayer.state == 5)
                    {
                        this.m_bKicked = true;
                    }
                    else
                    {
                        this.m_iDefenceCity = pPlayer.from_building_id;
                    }
                }

                m_iBuyCount = pPlayer.buy_battle_count;
                m_iMyBattleCount = pPlayer.battle_count;
                m_iMyState = (int)pPlayer.state;
                this._UpdateStateType(pPlayer);
            }

            if (rWarriro != null)
            {
                rWarriro.SetData(pPlayer);
            }
            else
            {
                rWarriro = new GuildBattleWarriorData();
                rWarriro.SetData(pPlayer);
                _UpdateBattleWarriorData(rWarriro);
            }
        }

        m_nBattleDirty += 1;
    }

    public void OnNotifyWarStage()
    {
        SCNotifyGuildWarStage rData = PlayerData.Instance().GetDataObject<SCNotifyGuildWarStage>(DataTypeIndex.DTI_GuildWarStage);
        if (rData == null)
        {
            return;
        }

        m_iSeasonID =  rData.season_info.guild_war_idx;
        m_iRoundID =  rData.season_info.round_idx;
        // The stage 1 to 2 check must run before m_iStage is overwritten; a match re-requests the
        // full war data for the remembered guild. season_info is read without a null check.
        if (m_bInBattle && m_iStage == 1 && rData.season_info.stage_idx == 2)
        {
            GetBattleData(m_nReqServerID, m_nReqGuildID);
        }
        m_iStage = rData.season_info.stage_idx;
        m_iStageEndTime = rData.season_info.stage_end_time;
        m_nBattleDirty += 1;

        GuildWarStage = rData;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildWarState);
    }

    /// <summary>
    /// Reaction to the GUILD_WAR_CMD event: shows the cooldown message and restores m_fCmdTime from
    /// the value saved by OnNotifyCmd.
    /// </summary>
    private void OnGuildCmd()
    {
        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_GuildWar_CmdInCD);

        m_fCmdTime = m_fLastCmdTime;
    }

    /// <summary>
    /// Focuses the commanded city if the command is fresh and queues a title notice. The notice
    /// says defend when the building's owner is on the local side and attack otherwise; a missing
    /// building counts as owner 0.
    /// </summary>
    public void OnNotifyCmd()
    {
        SCGuildWarMasterCmd rData = PlayerData.Instance().GetDataObject<SCGuildWarMasterCmd>(DataTypeIndex.DTI_GuildWarCmd);
        if (rData == null)
        {
            return;
        }

        if ((((int)Singleton<UT_TimeSystem>.Instance().GetServerTime()) - (int)rData.cmd.send_time < CmdValidTime))
        {
            m_lFocusCity.Add(rData.cmd.building_id);
        }

        m_fLastCmdTime = m_fCmdTime;

        string strAct = string.Empty;
        GuildBattleBuildingData rBuildData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData((int)rData.cmd.building_id);
        EGuildType rMySide = Singleton<SYSGuildBattleSystem>.Instance().GetMySide();
        EGuildType rBuildSide = Singleton<SYSGuildBattleSystem>.Instance().GetSide(rBuildData != null ? (int)rBuildData.m_iOwnerID : 0);
        if (rMySide == rBuildSide)
        {
            strAct = ConstString.UI_GuildWar_Defence;
        }
        else
        {
            strAct = ConstString.UI_GuildWar_ActFight;
        }

        string strCityName = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(rData.cmd.building_id);
        string strChat = string.Format(ConstString.UI_GuildWar_Focus, strAct, strCityName);
        AddTitleNotice(strChat);

        // When the command is for the building this client asked about, the marker is cleared and
        // the text goes out once as a chat message.
        if (m_iCmdBuilding == rData.cmd.building_id)
        {
            m_iCmdBuilding = 0;
            Singleton<SYSChat>.Instance().SendMsg(1, string.Empty, 1, strChat);
        }
    }


    // 相关GO界面数据接口
    public void OnReqGuildWarList()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_GROUP_ALL_PAIRS_INFO);
    }

    /// <summary>
    /// Receivers below all deserialize the stream with the shared serializer, store the result and
    /// raise a PlayerData dirty flag; a wrong type yields null through the as cast.
    /// </summary>
    private void OnRecGuildWarList(int iMsgType, MemoryStream kStream)
    {
        GuildWarPairInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarPairInfo)) as sanguoprotocol.SCGuildWarPairInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildInfoList);
    }

    public sanguoprotocol.SCGuildWarPairInfo GetGuildWarPariInfo()
    {
        return GuildWarPairInfo;
    }

    public void OnReqGuildWarJoinList()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GROUP_SERVER_GUILDS);
    }

    private void OnRecGuildWarJoinList(int iMsgType, MemoryStream kStream)
    {
        GuildWarJoinList = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGroupServerGuilds)) as sanguoprotocol.SCGroupServerGuilds;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildJoinList);
    }


    public sanguoprotocol.SCGroupServerGuilds GetGuildWarJoinList()
    {
        return GuildWarJoinList;
    }

    /// <summary>
    /// Stores the asked guild ID so the UI can read it via GetSelectGuildId, and asks the wait
    /// system to handle reply 720 with the 1 and 3 second values.
    /// </summary>
    public void OnReqGuildLeaderInfo(int guildId)
    {
        CSReqGlobalGuildInfo rReq = new CSReqGlobalGuildInfo();
        m_nSelectGuildIndex = guildId;
        rReq.guild_id = (uint)guildId;
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GLOBAL_GUILD_INFO);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(720, 1f, 3f);
    }

    private void OnRecGuildLeaderInfo(int iMsgType, MemoryStream kStream)
    {
        GuildLeaderInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGlobalGuildInfo)) as sanguoprotocol.SCGlobalGuildInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildLeaderInfo);
    }

    /// <summary>
    /// Reading the result resets the selected guild to -1, so GetSelectGuildId returns -1 until the
    /// next request.
    /// </summary>
    public sanguoprotocol.SCGlobalGuildInfo GetLeaderInfo()
    {
        m_nSelectGuildIndex = -1;
        return GuildLeaderInfo;
    }

    int m_nSelectGuildIndex;

    public int GetSelectGuildId()
    {
        return m_nSelectGuildIndex;
    }

    public void OnReqAllGuildList()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_GLOBAL_GUILD_RANKING);
    }

    public void OnRecAllGuildList(int iMsgType, MemoryStream kStream)
    {
        GuildRank = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarGlobalGuildRanking)) as sanguoprotocol.SCGuildWarGlobalGuildRanking;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildAllGuildRank);
    }

    public sanguoprotocol.SCGuildWarGlobalGuildRanking GetGuildRanking()
    {
        return GuildRank;
    }

    public void OnReqPlayerList()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_GLOBAL_PLAYER_RANKING);
    }

    private void OnRecPlayerList(int iMsgType, MemoryStream kStream)
    {
        PlayerRank = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarGlobalPlayerRanking)) as sanguoprotocol.SCGuildWarGlobalPlayerRanking;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildPlayerRank);// CS_REQ_GUILD_WAR_GLOBAL_PLAYER_RANKING
    }

    public sanguoprotocol.SCGuildWarGlobalPlayerRanking GetPlayerRanking()
    {
        return PlayerRank;
    }

    /// <summary>
    /// Round numbers 1..5 map to texture names; anything else gives an empty string.
    /// </summary>
    public string GetRoundTex(int nType)
    {
        string strTex = string.Empty;
        switch (nType)
        {
            case 1:
                strTex = "title_round1_tex";
                break;
            case 2:
                strTex = "title_round2_tex";
                break;
            case 3:
                strTex = "title_round3_tex";
                break;
            case 4:
                strTex = "title_round4_tex";
                break;
            case 5:
                strTex = "title_round5_tex";
                break;
            default:
                break;
        }
        return strTex;
    }

    /// <summary>
    /// States 1..3 map to UI strings; any other value gives an empty string.
    /// </summary>
    public string GetFightState(int nType)
    {
        string strTex = string.Empty;
        switch (nType)
        {
            case 1:
                strTex = ConstString.UI_GuildWar_State01;
                break;
            case 2:
                strTex = ConstString.UI_GuildWar_State02;
                break;
            case 3:
                strTex = ConstString.UI_GuildWar_State03;
                break;
            default:
                break;
        }
        return strTex;
    }

    public void OnReqGuildWarSituation(int nServerID, int nGuildId)
    {
        CSReqGuildWarPairInfo rReq = new CSReqGuildWarPairInfo();
        rReq.guild_id = (uint)nGuildId;
        rReq.server_id = (uint)nServerID;
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_PAIR_INFO);
    }

    private void OnRecGuildWarSituation(int iMsgType, MemoryStream kStream)
    {
        GuildWarSituation = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarPairInfo)) as sanguoprotocol.SCGuildWarPairInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildWarSituation);
    }

    public sanguoprotocol.SCGuildWarPairInfo GetGuildWarSituation()
    {
        return GuildWarSituation;
    }

    public void OnReqGuildWarState()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_STAGE);
    }

    public void OnRecGuildWarState(int iMsgType, MemoryStream kStream)
    {
        GuildWarStage = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCNotifyGuildWarStage)) as sanguoprotocol.SCNotifyGuildWarStage;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildWarState);
    }

    public sanguoprotocol.SCNotifyGuildWarStage GetGuildWarStage()
    {
        return GuildWarStage;
    }

    public void OnReqGuildWarBidInfo()
    {
        GameEvent rReq = new GameEvent();
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GET_ALL_GUILD_WAR_BID_INFO);
    }

    public void OnRecGuildWarBidInfo(int iMsgType, MemoryStream kStream)
    {
        GuildBidInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGetAllGuildWarBidInfo)) as sanguoprotocol.SCGetAllGuildWarBidInfo;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildBidInfo);
    }
    #endregion

    #region notice
    /// <summary>
    /// Forwards a battle notification to the war UI and the battle level if either is present in
    /// the scene; each is looked up independently.
    /// </summary>
    private void OnNotifyBattle(int iMsgType, MemoryStream kStream)
    {
        SCNotifyPlayerBattle rData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCNotifyPlayerBattle)) as sanguoprotocol.SCNotifyPlayerBattle;
        if (rData != null)
        {
            UIGuildWar rUI = UnityEngine.Object.FindObjectOfType<UIGuildWar>();
            if (rUI != null)   
            {
                rUI.DisplayBattle(rData.battle_id, rData.target_name, (int)rData.tired_layer);
            }

            GuildBattleLevel rLevel = UnityEngine.Object.FindObjectOfType<GuildBattleLevel>();
            if (rLevel != null)
            {
                rLevel.DisplayBattle(rData.battle_id);
            }
        }
    }

    // 广播界面
    SCGuildWarBattleFeed m_kBattleFeed;

    /// <summary>
    /// Keeps only the latest feed message, replacing any earlier one, and bumps the feed counter.
    /// </summary>
    private void OnBattleFeed(int iMsgType, MemoryStream kStream)
    {
        SCGuildWarBattleFeed rData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarBattleFeed)) as sanguoprotocol.SCGuildWarBattleFeed;
        if (rData == null)
        {
            return;
        }
        m_kBattleFeed = rData;
        m_nFeedDirty += 1;
    }
    public List<TextInfo> m_kTextInfo = new List<TextInfo>();
    /// <summary>
    /// One row of time-limited client text, matched by type and parameter and shown only strictly
    /// between start and end time.
    /// </summary>
    public class TextInfo
    {
        public int m_iType;
        public int m_iParam;
        public DateTime m_kStartTime;
        public DateTime m_kEndTime;
        public string m_strText;
    }
    /// <summary>
    /// Formats only the first feed entry. Op types 0 and 1 go to the kill queue and 3 and 5 to the
    /// title queue; any other type leaves the text empty, which the add methods reject.
    /// </summary>
    private void OnBattleInfo(int iMsgType, MemoryStream kStream)
    {
        SCGuildWarBattleFeed rData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarBattleFeed)) as sanguoprotocol.SCGuildWarBattleFeed;
        if (rData == null)
        {
            return;
        }

        if (rData.feeds == null)
        {
            return;
        }

        if (rData.feeds.Count <= 0)
        {
            return;
        }

        string strRed = string.Empty;
        string strBlue = string.Empty;
        string strRedPix = "[ff0000]";
        string strBluePix = "[7a96ff]";
        GuildWarBattleFeed rFeed = rData.feeds[0];
        // When guild_id_1 is not the red guild, names and colour prefixes are swapped, so name_1
        // always carries the colour of guild_id_1's side. Each "[-]" closes the colour tag opened
        // before it.
        if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDRed == rFeed.guild_id_1)
        {
            strRed = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
            strBlue = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
        }
        else
        {
            strRed = Singleton<SYSGuildBattleSystem>.Instance().m_strNameBlue;
            strBlue = Singleton<SYSGuildBattleSystem>.Instance().m_strNameRed;
            strRedPix = "[7a96ff]";
            strBluePix = "[ff0000]";
        }

        string strGuildPix = string.Empty;
        string strText = string.Empty;
        bool bNoticKillInfo = false;
        if (rFeed.op_type == 0)
        {
            strText = string.Format(ConstString.UI_GuildWar_Info_1, strRedPix + rFeed.name_1 + "[-]", strBluePix + rFeed.name_2 + "[-]", rFeed.extra_data.ToString());
            bNoticKillInfo = true;
        }
        else if (rFeed.op_type == 1)
        {
            strText = string.Format(ConstString.UI_GuildWar_Info_2, strRedPix + rFeed.name_1 + "[-]", strBluePix + rFeed.name_2 + "[-]", strBluePix + rFeed.name_2 + "[-]");
            bNoticKillInfo = true;
        }
        else if (rFeed.op_type == 3)
        {
            // A participant sees occupation notices only for cities taken by their own guild;
            // spectators see all.
            if (GetJoin())
            {
                if (rFeed.guild_id_2 != m_iMyGuildID)
                {
                    return;
                }
            }

            strGuildPix = _GetNoticPixText(rFeed.guild_id_2);
            string strCityName = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(rFeed.extra_data);
            strText = string.Format(ConstString.UI_GuildWar_Occupy, strBluePix + strCityName + "[-]");
        }
        else if (rFeed.op_type == 5)
        {
            string strCityName = Singleton<SYSGuildBattleSystem>.Instance().GetCityName(rFeed.extra_data);
            // Loss wording when the local guild is guild_id_1, success wording otherwise.
            if (rFeed.guild_id_1 == m_iMyGuildID)
            {
                strText = string.Format(ConstString.UI_GuildWar_Occupy_Lost,  strRedPix + strGuildPix + strCityName + "[-]");
            }
            else
            {
                strText = string.Format(ConstString.UI_GuildWar_Occupy_Success, strRedPix + strGuildPix + strCityName + "[-]");
            }
        }

        if (bNoticKillInfo)
        {
            AddNoticeKillInfo(strText);
        }
        else
        {
            AddTitleNotice(strText);
        }
    }

    /// <summary>
    /// For a participant, labels the guild as mine or target.
    /// </summary>
    string _GetNoticPixText(uint IGuildID)
    {
        string strGuildPix = string.Empty;
        if ((m_iMyGuildID == m_iGuildIDRed) || (m_iMyGuildID == m_iGuildIDBlue))
        {
            if (IGuildID == m_iMyGuildID)
            {
                strGuildPix = ConstString.UI_GuildWar_MyGuild;
            }
            else
            {
                strGuildPix = ConstString.UI_GuildWar_TargetGuild;
            }
        }
        else if (m_iGuildIDRed == m_iMyGuildID)
        {
            strGuildPix = ConstString.UI_GuildWar_RedGuild;
        }
        else
        {
            strGuildPix = ConstString.UI_GuildWar_BlueGuild;
        }
        return strGuildPix;
    }

    public void RequestFeed(uint iRedID, uint iBlueID)
    {
        // Both guild IDs must be nonzero or no request is sent.
        if (iRedID == 0 || iBlueID == 0)
        {
            return;
        }

        CSReqGuildWarBattleFeed rReq = new CSReqGuildWarBattleFeed();
        rReq.guild_id_a = iRedID;
        rReq.guild_id_b = iBlueID;
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_ROUND_BATTLE_FEED);
    }

    public void ClearNotice()
    {
        m_kNoticeTitle.Clear();
        m_kNoticeKillInfo.Clear();
    }

    /// <summary>
    /// Pops the oldest title notice, or returns an empty string when the queue is empty.
    /// </summary>
    public string GetTitleNotice()
    {
        if (m_kNoticeTitle.Count <= 0)
        {
            return string.Empty;
        }

        string strMsg = m_kNoticeTitle[0];
        m_kNoticeTitle.RemoveAt(0);
        return strMsg;
    }

    /// <summary>
    /// Empty text is refused and reported with false, so nothing empty is queued.
    /// </summary>
    public bool AddTitleNotice(string strText)
    {
        if (strText == string.Empty)
        {
            return false;
        }

        m_kNoticeTitle.Add(strText);

        return true;
    }

    public string GetNoticeKillInfo()
    {
        if (m_kNoticeKillInfo.Count <= 0)
        {
            return string.Empty;
        }

        string strMsg = m_kNoticeKillInfo[0];
        m_kNoticeKillInfo.RemoveAt(0);
        return strMsg;
    }

    public bool AddNoticeKillInfo(string strText)
    {
        if (strText == string.Empty)
        {
            return false;
        }

        m_kNoticeKillInfo.Add(strText);

        return true;
    }

    /// <summary>
    /// Ignores results whose winner is neither of the two known guilds; otherwise records winner
    /// and loser and bumps the battle counter.
    /// </summary>
    private void OnBattleOver(int iMsgType, MemoryStream kStream)
    {
        SCNotifyGuildWarBattleRlt rData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCNotifyGuildWarBattleRlt)) as sanguoprotocol.SCNotifyGuildWarBattleRlt;
        if (rData == null)
        {
            return;
        }

        if (m_iGuildIDRed != rData.guild_id_winner &&
            m_iGuildIDBlue != rData.guild_id_winner)
        {
            return;
        }

        string strWinner = string.Empty;
        if (m_iGuildIDRed == rData.guild_id_winner)
        {
            strWinner = m_strNameRed;
        }
        else
        {
            strWinner = m_strNameBlue;
        }
        m_iGuildIDLose = rData.guild_id_loser;
        m_iGuildIDWin = rData.guild_id_winner;
        m_nBattleDirty += 1;
    }

    public sanguoprotocol.SCGuildWarBattleFeed GetBattleFeed()
    {
        return m_kBattleFeed;
    }

    public sanguoprotocol.SCGetAllGuildWarBidInfo GetGuildWarBidInfo()
    {
        return GuildBidInfo;
    }

    public void OnReqGuildWarDoBid(int nNum)
    {
        CSReqBidForGuildWar CSReqBidGuildWar = new CSReqBidForGuildWar();
        CSReqBidGuildWar.bid_count = (uint)nNum;
        Game.Instance().GetNetMsgSender().Send(CSReqBidGuildWar, ProtocolType.CS_REQ_BID_FOR_GUILD_WAR);
    }

    /// <summary>
    /// Reply to a bid only triggers a fresh fetch of all bid info.
    /// </summary>
    public void OnRecGuildWarDoBid(int iMsgType, MemoryStream kStream)
    {
        OnReqGuildWarBidInfo();
    }
    #endregion

    /// <summary>
    /// The default of -1 means the building currently selected in m_iCityID.
    /// </summary>
    public GuildBattleBuildingData GetBuildingData(int iCityID = -1)
    {
        GuildBattleBuildingData rData = null;
        if (iCityID == -1)
        {
            iCityID = m_iCityID;
        }
        if (m_kBuildInfoList.TryGetValue(iCityID, out rData))
        {
            return rData;
        }

        return null;
    }

    /// <summary>
    /// Sums player counts across buildings for the requested side's guild: the red count where the
    /// building's red guild matches, else the blue count. A type other than red or blue searches
    /// for guild ID 0.
    /// </summary>
    public int GetAliveCount(EGuildType type)
    {
        int iCount = 0;
        uint iGuildID = 0;
        if (type == EGuildType.EGT_RED)
        {
            iGuildID = m_iGuildIDRed;
        }
        else if (type == EGuildType.EGT_BLUE)
        {
            iGuildID = m_iGuildIDBlue;
        }

        foreach (GuildBattleBuildingData item in m_kBuildInfoList.Values)
        {
            if (item.m_iGuildIDRed == iGuildID)
            {
                iCount += item.m_iGuildPlayerCountRed;
            }
            else if (item.m_iGuildIDBlue == iGuildID)
            {
                iCount += item.m_iGuildPlayerCountBlue;
            }
        }
        return iCount;
    }

    public string GetServerName(uint nId)
    {
        string strName = string.Empty;
        CSVGuildWarServerList.Item rData = CSVGuildWarServerList.Instance().GetItem((int)nId);
        if (rData != null)
        {
            strName = rData.strName;
        }

        return strName;
    }

	/// <summary>
	/// Empty string when the building ID has no CSV row.
	/// </summary>
	public string GetCityName(uint nId)
	{
		string strName = string.Empty;
		CSVGuildWarBuildings.Item rData = CSVGuildWarBuildings.Instance().GetItem((int)nId);
		if (rData != null)
		{
			strName = rData.strName;
		}
		
		return strName;
	}

    #region 累积功绩
    public string GetGuildWarItem(int nRoundIndex)
    {
        return "等阿强写";
    }
    #endregion

    /// <summary>
    /// Requests the round kill ranking for a guild pair and asks the wait system to handle reply
    /// 733.
    /// </summary>
    public void OnReqKillList(uint nGuildIdA, uint nGuildIdB, uint nRound)
    {
        CSReqGuildWarRoundGlobalPlayerRanking rReq = new CSReqGuildWarRoundGlobalPlayerRanking();
        rReq.guild_id_a = nGuildIdA;
        rReq.guild_id_b = nGuildIdB;
        rReq.round_idx = nRound;
        Game.Instance().GetNetMsgSender().Send(rReq, ProtocolType.CS_REQ_GUILD_WAR_ROUND_GLOBAL_PLAYER_RANKING);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(733, 1f, 3f);
    }

    private void OnRecKillList(int iMsgType, MemoryStream kStream)
    {
        PlayerRankInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking)) as sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_GuildWarKillRank);
    }

    public sanguoprotocol.SCGuildWarRoundGlobalPlayerRanking GetKillRank()
    {
        return PlayerRankInfo;
    }



    /// <summary>
    /// Anything not equal to the blue guild ID, including a player outside both guilds, is reported
    /// as red.
    /// </summary>
    public EGuildType GetMySide()
    {
        if (m_iMyGuildID != m_iGuildIDBlue)
        {
            return EGuildType.EGT_RED;
        }

        return EGuildType.EGT_BLUE;
    }

    /// <summary>
    /// Same rule for any guild ID: only an exact blue match returns blue.
    /// </summary>
    public EGuildType GetSide(int guildid)
    {
        if (guildid != m_iGuildIDBlue)
        {
            return EGuildType.EGT_RED;
        }

        return EGuildType.EGT_BLUE;
    }

    public bool GetJoin()
    {
        return (m_iMyGuildID == m_iGuildIDRed) || (m_iMyGuildID == m_iGuildIDBlue);
    }

    /// <summary>
    /// Collects every row matching type and parameter whose window strictly contains the time;
    /// returns false with an empty list if none match.
    /// </summary>
    public bool GetTextInfo(EGWTextType eType, System.DateTime tmpTime, int nParam, out List<string> strArrayText)
    {
        bool bReturn = false;
        strArrayText = new List<string>();
        for (int i = 0; i < m_kTextInfo.Count; i++)
        {
            TextInfo rInfo = m_kTextInfo[i];
            if (rInfo == null)
            {
                continue;
            }

            if (eType == (EGWTextType)rInfo.m_iType)
            {
                if (nParam == rInfo.m_iParam)
                {
                    if (tmpTime > rInfo.m_kStartTime &&
                        tmpTime < rInfo.m_kEndTime)
                    {
                        strArrayText.Add(rInfo.m_strText);
                        bReturn = true;
                    }
                }
            }
        }
        return bReturn;
    }

    /// <summary>
    /// Same match as the list version, but when several rows match the last one in m_kTextInfo
    /// wins.
    /// </summary>
    public bool GetTextInfo(EGWTextType eType, System.DateTime tmpTime, int nParam, out string strArrayText)
    {
        bool bReturn = false;
        strArrayText = string.Empty;
        for (int i = 0; i < m_kTextInfo.Count; i++)
        {
            TextInfo rInfo = m_kTextInfo[i];
            if (rInfo == null)
            {
                continue;
            }

            if (eType == (EGWTextType)rInfo.m_iType)
            {
                if (nParam == rInfo.m_iParam)
                {
                    if (tmpTime > rInfo.m_kStartTime &&
                        tmpTime < rInfo.m_kEndTime)
                    {
                        strArrayText = rInfo.m_strText;
                        bReturn = true;
                    }
                }
            }
        }
        return bReturn;
    }

    /// <summary>
    /// Unlike GetCityName, returns null rather than an empty string for an unknown ID.
    /// </summary>
    public string GetBuildName(int id)
    {
        CSVGuildWarBuildings.Item rData = CSVGuildWarBuildings.Instance().GetItem(id);
        if (rData != null)
        {
            return rData.strName;
        }

        return null;
    }

    /// <summary>
    /// Converts each non-null CSV text row into a TextInfo, parsing its start and end strings
    /// through the time system; rows are appended, so calling it twice duplicates them.
    /// </summary>
    void _InitTextInfo()
    {
        foreach (var item in CSVGuildWarClientText.Instance().m_kItems)
        {
            CSVGuildWarClientText.Item rItem = item.Value;
            if (rItem == null)
            {
                continue;
            }

            TextInfo rInfo = new TextInfo();
            rInfo.m_iType = rItem.nType;
            rInfo.m_iParam = rItem.nParam;
            rInfo.m_kStartTime = Singleton<UT_TimeSystem>.Instance().GetTimeFromString(rItem.strStartTime);
            rInfo.m_kEndTime = Singleton<UT_TimeSystem>.Instance().GetTimeFromString(rItem.strEndTime);
            rInfo.m_strText = rItem.strText;
            m_kTextInfo.Add(rInfo);
        }
    }

    /// <summary>
    /// States 1..3 map to icon resource paths; other values give an empty string.
    /// </summary>
    public string GetStateTexName(int nType)
    {
        string strTexName = string.Empty;
        switch (nType)
        {
            case 1:
                    strTexName = "UI/GuildWar/icon_prepare_tex";
                break;
            case 2:
                    strTexName = "UI/GuildWar/icon_fighting_tex";
                break;
            case 3:
                    strTexName = "UI/GuildWar/icon_end_tex";
                break;
            default:
                break;
        }

        return strTexName;
    }
}
