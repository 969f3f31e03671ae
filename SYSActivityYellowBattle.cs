/*
 * Client state for one activity: requests go out through the game's net sender as activity events,
 * and OnAcivityEvent reads each reply by the message type at index 1, stores its values and then
 * increments the dirty flag. A reader comparing GetDrityFlag with its last value can tell new data
 * arrived, then read player info, rankings, guild info and queued notices through the getters.
 * Player data replies also recheck which helpers are open, and the open list only gains entries.
 * Flags such as first enter, show rest and gain fatigue are set by replies and cleared through
 * their reset methods once shown.
 */
using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Yellow turban battle (activity type 5). Requests and replies are activity events: activity id
/// at index 0, message type at index 1, then the values of that message. The state the screen
/// reads changes only through the replies, each of which moves the dirty flag on.
/// </summary>
public class SYSActivityYellowBattle : SYSAcivityBase
{
    //message types
    public const int YB_MSG_ENTER = 1;      // reply: activity zhanli, fatigue, kills, rest seconds
    public const int YB_MSG_JOIN = 2;       // request: npc; reply: battle level, zhanli level
    /// <summary>
    /// Replies of type FIGHT and DROP fall to the default case and change nothing.
    /// </summary>
    public const int YB_MSG_FIGHT = 3;
    public const int YB_MSG_DROP = 4;
    public const int YB_MSG_BUY = 5;        // reply: fatigue
    public const int YB_MSG_PLAYER = 6;     // reply: activity zhanli, fatigue, kills, rest seconds
    public const int YB_MSG_RANK = 7;       // reply: rank kind, kills...; names in strparam
    public const int YB_MSG_GUILD = 8;      // reply: rank, kills, join count; name in strparam
    public const int YB_MSG_NOTICE = 9;     // reply: notice id, value; name in strparam

    /// <summary>
    /// Starts at -1 and is incremented after every handled reply and by ClearBattleInfo; only its
    /// change matters, not its value.
    /// </summary>
    private int m_nDirtyFlag = -1;
    private bool m_bUIOpen = false;
    private bool m_bInYellowBattle = false;
    private bool m_bFirstEnter = false;
    private bool m_bShowRest = false;
    /// <summary>
    /// Fatigue gained by the last buy or finished rest, held until ResettGainFatigue clears it.
    /// </summary>
    private int m_nGainFatigue = 0;
    private int m_nActivityZhanli = 0;
    /// <summary>
    /// Holds the Null level until a join reply sets one; SendFightReq sends whatever is stored.
    /// </summary>
    private int m_nBattleLevel = (int)YellowBattleBattleLevel.Null;
    private int m_nZhanliLevel = 0;

    private YellowBattlePlayerInfo m_kPlayerInfo = new YellowBattlePlayerInfo();
    private RewardGuildInfo m_kGuildInfo = new RewardGuildInfo();
    /// <summary>
    /// Rankings keyed by place from 1, rebuilt whole by each rank reply.
    /// </summary>
    private Dictionary<int, RewardPlayerInfo> m_kRankPlayers = new Dictionary<int, RewardPlayerInfo>();
    private Dictionary<int, RewardPlayerInfo> m_kRankGuilds = new Dictionary<int, RewardPlayerInfo>();
    /// <summary>
    /// Notices wait here while the player is in the battle and are read front first with
    /// GetNoticeFront and RemoveNoticeFront.
    /// </summary>
    private Queue<string> m_kNotices = new Queue<string>();

    // Helpers open once the army's zhanli falls to their table value; a new one is prompted once.
    private List<EActivityYellowBattleNPC> m_kOpenNpc = new List<EActivityYellowBattleNPC>();
    /// <summary>
    /// Cleared all at once by SetNpcPromptOver, while m_kOpenNpc is never cleared, so a helper is
    /// prompted only when it first opens.
    /// </summary>
    private List<EActivityYellowBattleNPC> m_kPromptNpc = new List<EActivityYellowBattleNPC>();

    public SYSActivityYellowBattle() { }

    /// <summary>
    /// Builds intparam as activity id then message type, appending nParam only when bParam is true:
    /// SendJoinReq(2) sends [id, 2, 2], SendDropReq sends [id, 4].
    /// </summary>
    private void Send(int nMsgType, int nParam, bool bParam)
    {
        GameEvent gameEvent = new GameEvent();
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add(nMsgType);
        if (bParam)
        {
            gameEvent.intparam.Add(nParam);
        }
        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);
    }

    /// <summary>
    /// Asks for YB_MSG_ENTER; its reply fills the player data and opens the screen.
    /// </summary>
    public override bool JoinIn()
    {
        Send(YB_MSG_ENTER, 0, false);
        return true;
    }

    public void SendJoinReq(int nNpc)
    {
        Send(YB_MSG_JOIN, nNpc, true);
    }

    /// <summary>
    /// Sends the battle level from the last join reply, or the Null level after ClearBattleInfo.
    /// </summary>
    public void SendFightReq()
    {
        Send(YB_MSG_FIGHT, m_nBattleLevel, true);
    }

    public void SendDropReq()
    {
        Send(YB_MSG_DROP, 0, false);
    }

    public void SendBuyReq()
    {
        Send(YB_MSG_BUY, 0, false);
    }

    public void SendUpdatePlayerDataReq()
    {
        Send(YB_MSG_PLAYER, 0, false);
    }

    public override void OnAcivityEvent(GameEvent kGameEvent)
    {
        // Needs at least id and type; each case then checks its own length and returns without
        // touching the dirty flag when the reply is short.
        if (kGameEvent == null || kGameEvent.intparam.Count < 2)
        {
            UnityEngine.Debug.LogError("Activity YellowBattle GameEvent param not enough. server error");
            return;
        }
        List<int> kParam = kGameEvent.intparam;
        switch (kParam[1])
        {
            case YB_MSG_ENTER:
                if (kParam.Count < 6)
                    return;
                SetPlayerData(kParam[2], kParam[3], kParam[4], kParam[5]);
                // Resets the gain even if SetPlayerData just worked one out from a rest ending.
                m_nGainFatigue = 0;
                m_bFirstEnter = true;
                // The screen is opened only when it is not already marked open through SetUIOpen.
                if (!m_bUIOpen)
                {
                    Singleton<UIManager>.Instance().ShowYellowBattleUI();
                }
                break;
            case YB_MSG_JOIN:
                if (kParam.Count < 4)
                    return;
                m_nBattleLevel = kParam[2];
                m_nZhanliLevel = kParam[3];
                break;
            case YB_MSG_BUY:
                if (kParam.Count < 3)
                    return;
                // The gain is the new total minus the old: fatigue 3 raised to 8 by a buy stores
                // 5.
                m_nGainFatigue = kParam[2] - m_kPlayerInfo.m_nFatigue;
                m_kPlayerInfo.m_nFatigue = kParam[2];
                break;
            case YB_MSG_PLAYER:
                if (kParam.Count < 6)
                    return;
                SetPlayerData(kParam[2], kParam[3], kParam[4], kParam[5]);
                break;
            case YB_MSG_RANK:
                if (kParam.Count < 3 || kGameEvent.strparam == null)
                    return;
                // Kind EPlayers fills the player ranking; any other kind fills the guild ranking.
                Dictionary<int, RewardPlayerInfo> kRank = (kParam[2] == (int)YellowBattleRank.EPlayers) ? m_kRankPlayers : m_kRankGuilds;
                kRank.Clear();
                // Pairs counts from index 3 with names from index 0, stopping at the shorter list,
                // with place i - 2 starting at 1: intparam [id, 7, kind, 50, 40] and names [A, B]
                // give A place 1 with 50 and B place 2 with 40.
                for (int i = 3; i < kParam.Count && i - 3 < kGameEvent.strparam.Count; ++i)
                {
                    RewardPlayerInfo kInfo = new RewardPlayerInfo();
                    kInfo.m_sName = kGameEvent.strparam[i - 3];
                    kInfo.m_nKilledWarriors = kParam[i];
                    kRank.Add(i - 2, kInfo);
                }
                break;
            case YB_MSG_GUILD:
                if (kParam.Count < 5)
                    return;
                // A missing name gives an empty string rather than keeping the previous one.
                m_kGuildInfo.m_sName = (kGameEvent.strparam != null && kGameEvent.strparam.Count > 0) ? kGameEvent.strparam[0] : string.Empty;
                m_kGuildInfo.rank = kParam[2];
                m_kGuildInfo.m_nKilledWarriors = kParam[3];
                m_kGuildInfo.m_nJoinCount = kParam[4];
                break;
            case YB_MSG_NOTICE:
                // Notices arriving outside the battle are dropped, and an unknown notice id is
                // ignored.
                if (kParam.Count < 4 || !m_bInYellowBattle)
                    return;
                CSVYellowBattleNotice.Item kItem = CSVYellowBattleNotice.Instance().GetItem(kParam[2]);
                if (kItem == null)
                    return;
                string strName = (kGameEvent.strparam != null && kGameEvent.strparam.Count > 0) ? kGameEvent.strparam[0] : string.Empty;
                // The table text takes the name as {0} and the value as {1}.
                m_kNotices.Enqueue(string.Format(kItem.strText, strName, kParam[3]));
                break;
            default:
                return;
        }
        // Reached only by handled cases; short replies and unknown types return before it.
        ++m_nDirtyFlag;
    }

    /// <summary>
    /// Stores the four values of an enter or player reply and rechecks the helpers against the new
    /// zhanli.
    /// </summary>
    private void SetPlayerData(int nActivityZhanli, int nFatigue, int nKills, int nLeftRest)
    {
        // Rest shows once when it starts, and what the rest gave shows once when it ends.
        if (nLeftRest > 0 && m_kPlayerInfo.m_fLeftRestTime == 0)
        {
            // Stays true until ResetShowRest is called.
            m_bShowRest = true;
        }
        else if (nLeftRest == 0 && m_kPlayerInfo.m_fLeftRestTime > 0 && nFatigue > m_kPlayerInfo.m_nFatigue)
        {
            // Example: rest time falls to 0 while fatigue goes from 2 to 6, so the gain stored is
            // 4.
            m_nGainFatigue = nFatigue - m_kPlayerInfo.m_nFatigue;
        }
        m_nActivityZhanli = nActivityZhanli;
        m_kPlayerInfo.m_nFatigue = nFatigue;
        m_kPlayerInfo.m_nKillWarriors = nKills;
        // Stored only after the checks above, which compare against the previous rest time.
        m_kPlayerInfo.m_fLeftRestTime = nLeftRest;
        UpdateNpcOpen();
    }

    private void UpdateNpcOpen()
    {
        // Walks every helper from YBNPC_Zhangmancheng up to YBNPC_Max, skipping open ones so each
        // is added only once.
        for (EActivityYellowBattleNPC i = EActivityYellowBattleNPC.YBNPC_Zhangmancheng; i < EActivityYellowBattleNPC.YBNPC_Max; ++i)
        {
            if (m_kOpenNpc.Contains(i))
                continue;
            CSVYellowBattleNPCOpen.Item kItem = CSVYellowBattleNPCOpen.Instance().GetItem((int)i);
            int nZhanli = 0;
            // A missing row or zhanli text that does not parse leaves the helper closed.
            if (kItem == null || !int.TryParse(kItem.strZhanli, out nZhanli))
                continue;
            // Opens when the activity zhanli is at or below the table value: zhanli 900 against
            // 1000 opens it.
            if (m_nActivityZhanli <= nZhanli)
            {
                m_kOpenNpc.Add(i);
                m_kPromptNpc.Add(i);
            }
        }
    }

    public bool IsNpcOpen(EActivityYellowBattleNPC eNpc)
    {
        return m_kOpenNpc.Contains(eNpc);
    }

    public bool IsNpcPrompt(EActivityYellowBattleNPC eNpc)
    {
        return m_kPromptNpc.Contains(eNpc);
    }

    public void SetNpcPromptOver()
    {
        m_kPromptNpc.Clear();
    }

    /// <summary>
    /// Resets the join results and bumps the dirty flag so readers see the change without a reply.
    /// </summary>
    public void ClearBattleInfo()
    {
        m_nBattleLevel = (int)YellowBattleBattleLevel.Null;
        m_nZhanliLevel = 0;
        ++m_nDirtyFlag;
    }

    public int GetDrityFlag() { return m_nDirtyFlag; }
    public int GetActivityZhanli() { return m_nActivityZhanli; }
    public int GetBattleLevel() { return m_nBattleLevel; }
    public int GetZhanliLevel() { return m_nZhanliLevel; }
    public YellowBattlePlayerInfo GetPlayerInfo() { return m_kPlayerInfo; }
    public RewardGuildInfo GetGuildInfo() { return m_kGuildInfo; }
    public Dictionary<int, RewardPlayerInfo> GetRankPlayers() { return m_kRankPlayers; }
    public Dictionary<int, RewardPlayerInfo> GetRankGuilds() { return m_kRankGuilds; }
    public bool IsResting() { return m_kPlayerInfo.m_fLeftRestTime > 0; }

    public bool GetFirstEnter() { return m_bFirstEnter; }
    public void SetFirstEnter(bool bFirst) { m_bFirstEnter = bFirst; }
    public void SetUIOpen(bool bOpen) { m_bUIOpen = bOpen; }
    /// <summary>
    /// Leaving drops queued notices, and while out, OnAcivityEvent refuses new ones.
    /// </summary>
    public void SetInYellowBattle(bool bIn)
    {
        m_bInYellowBattle = bIn;
        if (!bIn)
        {
            m_kNotices.Clear();
        }
    }

    public bool GetShowRest() { return m_bShowRest; }
    public void ResetShowRest() { m_bShowRest = false; }
    public int GetGainFatigue() { return m_nGainFatigue; }
    public void ResettGainFatigue() { m_nGainFatigue = 0; }

    /// <summary>
    /// Peek leaves the notice queued; an empty string when none wait.
    /// </summary>
    public string GetNoticeFront()
    {
        return m_kNotices.Count > 0 ? m_kNotices.Peek() : string.Empty;
    }

    public void RemoveNoticeFront()
    {
        if (m_kNotices.Count > 0)
        {
            m_kNotices.Dequeue();
        }
    }
}
