/*
 * Keeps the client's copy of the cup team battle state. Each public Update method posts a form to
 * the battle-record address through a coroutine run on Game. The matching On method parses the
 * decoded JSON into the cached dictionaries and lists, then raises one or more version counters.
 * Teams, bets, round states and notices are replaced whole; members, challenges and records are
 * merged by key. The query methods read only this cache, so they return null, empty, zero or -1
 * until an answer has arrived. Screens should call an Update method and redraw when GetDataVersion
 * changes; nothing orders one answer against another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cup team battle: eight teams (ids 0..7) play knock-out rounds 0..3 (final 8, 4, 2, final).
/// Its data come from the battle-record web address as JSON, one request a kind (method names
/// below, the player id as "playerid"); each answer moves the version of its kind on, which the
/// screens compare to redraw.
/// </summary>
public class SYSTeamBattleSystem : Singleton<SYSTeamBattleSystem>
{
    /// <summary>
    /// Cast straight from the server's integer "stage", so the order must match the server. An
    /// unknown integer gives an unnamed Stage, for which every Can method is false.
    /// </summary>
    public enum Stage
    {
        Wait = 0,   // lineups may change
        Guess,      // bets are open
        Fight,      // members challenge the other team
        Finish,     // the round is decided
    }

    /// <summary>
    /// Each value indexes m_arrVersion; Count sizes that array and must stay last.
    /// </summary>
    public enum DataVersion
    {
        Member = 0,
        Records,
        MyBet,
        Notice,
        Winner,
        Challenge,
        Count,
    }

    /// <summary>
    /// members holds player ids parsed from a space-separated string; the details of those players
    /// come separately, through UpdateMemberInfo.
    /// </summary>
    public class Team
    {
        public int teamid;
        public string teamname = string.Empty;
        public string servername = string.Empty;
        public int zhanli;
        public List<int> members = new List<int>();
    }

    public class Member
    {
        public int playerid;
        public int teamid;
        public string name = string.Empty;
        public int avatar;
        public int zhanli;
        public List<int> warriors = new List<int>();
    }

    public class Challenge
    {
        public int attack;
        public int defence;
        public int lose;
    }

    /// <summary>
    /// got is true when the server's "got" is any non-zero number.
    /// </summary>
    public class OwnBet
    {
        public int round;
        public int teamid;
        public int stage;
        public int price;
        public int reward;
        public bool got;
    }

    public class RecordAbstract
    {
        public string battleid = string.Empty;
        public string attackname = string.Empty;
        public int attackavatar;
        public string defencename = string.Empty;
        public int defenceavatar;
        public bool win;
    }

    /// <summary>
    /// OnWinnerInfo always sets alive from the data; the default of true matters only to code that
    /// builds a state without it.
    /// </summary>
    private class RoundState
    {
        public bool alive = true;
        public int price;
        public int goal;
    }

    public const int TEAM_COUNT = 8;

    /// <summary>
    /// Set while a cup battle or its replay runs.
    /// </summary>
    public bool m_bFighting;

    /// <summary>
    /// Stays -1 until a self answer arrives, and goes back to -1 when an answer lacks the key.
    /// </summary>
    private int m_nGroupID = -1;
    private int m_nSeasonID = -1;
    private int m_nRound;
    private Stage m_eStage = Stage.Wait;
    /// <summary>
    /// All counters start at zero and only grow, so a screen that remembers 0 sees no change until
    /// the first answer of that kind.
    /// </summary>
    private int[] m_arrVersion = new int[(int)DataVersion.Count];

    private Dictionary<int, Team> m_kTeams = new Dictionary<int, Team>();
    private Dictionary<int, Member> m_kMembers = new Dictionary<int, Member>();
    /// <summary>
    /// Keyed by Key(round, playerid); round 2, player 1005 gives "2_1005".
    /// </summary>
    private Dictionary<string, Challenge> m_kChallenges = new Dictionary<string, Challenge>();
    /// <summary>
    /// Keyed by Key(round, teamid).
    /// </summary>
    private Dictionary<string, RoundState> m_kRoundStates = new Dictionary<string, RoundState>();
    /// <summary>
    /// Keyed by the round, then Key(team1, team2): round 1 with teams 2 and 3 gives "1_2_3". The
    /// team order matters, so (1, 3, 2) is a different entry.
    /// </summary>
    private Dictionary<string, List<RecordAbstract>> m_kRecords = new Dictionary<string, List<RecordAbstract>>();
    private List<OwnBet> m_kBets = new List<OwnBet>();
    private List<string> m_kLeaveMessage = new List<string>();

    /// <summary>
    /// The underscore keeps (1, 23) and (12, 3) apart as "1_23" and "12_3".
    /// </summary>
    private static string Key(int a, int b) { return a + "_" + b; }
    /// <summary>
    /// A key missing from a Hashtable reads as null and becomes 0. A value that Convert cannot turn
    /// into an int throws, which stops the handler partway with the cache partly filled.
    /// </summary>
    private static int ToInt(object o) { return o == null ? 0 : Convert.ToInt32(o); }
    private static string ToStr(object o) { return o == null ? string.Empty : o.ToString(); }

    /// <summary>
    /// "12 7  30" splits into "12", "7", "" and "30". The empty piece fails TryParse and is
    /// skipped, giving [12, 7, 30]; null gives an empty list.
    /// </summary>
    private static List<int> ToIds(object o)
    {
        List<int> kIds = new List<int>();
        foreach (string s in ToStr(o).Trim().Split(' '))
        {
            int n;
            if (int.TryParse(s, out n))
                kIds.Add(n);
        }
        return kIds;
    }

    #region requests
    /// <summary>
    /// The method name and player id are always sent; extra fields follow them. The handler runs on
    /// a later frame, never before Request returns.
    /// </summary>
    private void Request(string strMethod, Dictionary<string, string> kFields, Action<object> rOnData)
    {
        WWWForm form = new WWWForm();
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Method), strMethod);
        form.AddField(CSVUtility.GetUrlParamName(EUrlParamType.EUPT_Playerid), PlayerData.Instance().GetPlayerID().ToString());
        if (kFields != null)
        {
            foreach (KeyValuePair<string, string> pair in kFields)
                form.AddField(pair.Key, pair.Value);
        }
        Game.Instance().StartCoroutine(_request(form, rOnData));
    }

    private IEnumerator _request(WWWForm form, Action<object> rOnData)
    {
        // The address is read on each request, so a BattleRecordUrl set later takes effect on the
        // next call.
        WWW www = new WWW(Singleton<SdkInterface>.Instance().Data.BattleRecordUrl, form);
        yield return www;
        // A failed or empty answer changes nothing.
        if (!www.isDone || www.error != null || string.IsNullOrEmpty(www.text))
            yield break;
        // The decoded value is passed on untyped; each handler checks for the Hashtable or
        // ArrayList it expects and ignores anything else.
        object kData = MiniJSON.jsonDecode(www.text);
        if (kData != null)
            rOnData(kData);
    }

    /// <summary>
    /// Group, season, round, stage and the leave messages: {"groupid", "seasonid", "round",
    /// "stage", "notice": [text...]}. A group id of -1 means the player takes no part.
    /// </summary>
    public void UpdateSelfInfo()
    {
        Request("getcupself", null, OnSelfInfo);
    }

    /// <summary>
    /// [{"teamid", "teamname", "servername", "zhanli", "members": "pid pid pid"}...]
    /// </summary>
    public void UpdateTeamInfo()
    {
        Request("getcupteam", null, OnTeamInfo);
    }

    /// <summary>
    /// The player's bets: [{"round", "teamid", "stage", "price", "reward", "got"}...]
    /// </summary>
    public void UpdateBetsInfo()
    {
        Request("getcupbets", null, OnBetsInfo);
    }

    /// <summary>
    /// The state of each team in each round: [{"round", "teamid", "alive", "price", "goal"}...]
    /// </summary>
    public void UpdateWinnerInfo()
    {
        Request("getcupwinner", null, OnWinnerInfo);
    }

    /// <summary>
    /// [{"playerid", "teamid", "name", "avatar", "zhanli", "csvids": "id id", "challenges":
    /// [{"round", "attack", "defence", "lose"}...]}...] for the given players.
    /// </summary>
    public void UpdateMemberInfo(List<int> kPlayerIDs)
    {
        // Ids [3, 15] become "3 15 " and then "3 15"; an empty list sends an empty "members"
        // field.
        string strIds = string.Empty;
        foreach (int id in kPlayerIDs)
            strIds += id.ToString() + " ";
        Dictionary<string, string> kFields = new Dictionary<string, string>();
        kFields["members"] = strIds.Trim();
        Request("getcupmember", kFields, OnMemberInfo);
    }

    /// <summary>
    /// The battles of two teams in a round: [{"battleid", "attackname", "attackavatar",
    /// "defencename", "defenceavatar", "win"}...]
    /// </summary>
    public void UpdateRecordsInfo(int nRound, int nTeamID1, int nTeamID2)
    {
        Dictionary<string, string> kFields = new Dictionary<string, string>();
        kFields["round"] = nRound.ToString();
        kFields["teamid1"] = nTeamID1.ToString();
        kFields["teamid2"] = nTeamID2.ToString();
        // The delegate captures the round and both team ids, so the answer is stored under the
        // same key this request named.
        Request("getcuprecords", kFields, delegate(object kData) { OnRecordsInfo(nRound, nTeamID1, nTeamID2, kData); });
    }
    #endregion

    #region answers
    public void OnSelfInfo(object kData)
    {
        Hashtable kTable = kData as Hashtable;
        if (kTable == null)
            return;
        // Missing group and season ids become -1, while a missing round or stage becomes 0, which
        // is round 0 in Stage.Wait.
        m_nGroupID = kTable.ContainsKey("groupid") ? ToInt(kTable["groupid"]) : -1;
        m_nSeasonID = kTable.ContainsKey("seasonid") ? ToInt(kTable["seasonid"]) : -1;
        m_nRound = ToInt(kTable["round"]);
        m_eStage = (Stage)ToInt(kTable["stage"]);
        m_kLeaveMessage.Clear();
        ArrayList kNotice = kTable["notice"] as ArrayList;
        if (kNotice != null)
        {
            foreach (object o in kNotice)
                m_kLeaveMessage.Add(ToStr(o));
        }
        // Round and stage changes are signalled only through the Notice version.
        ++m_arrVersion[(int)DataVersion.Notice];
    }

    public void OnTeamInfo(object kData)
    {
        ArrayList kList = kData as ArrayList;
        if (kList == null)
            return;
        // A team absent from the answer disappears; if a team id repeats, the later entry wins.
        m_kTeams.Clear();
        foreach (object o in kList)
        {
            Hashtable t = o as Hashtable;
            if (t == null)
                continue;
            Team kTeam = new Team();
            kTeam.teamid = ToInt(t["teamid"]);
            kTeam.teamname = ToStr(t["teamname"]);
            kTeam.servername = ToStr(t["servername"]);
            kTeam.zhanli = ToInt(t["zhanli"]);
            kTeam.members = ToIds(t["members"]);
            m_kTeams[kTeam.teamid] = kTeam;
        }
        // A team answer raises both Winner and Notice, so screens watching either one redraw.
        ++m_arrVersion[(int)DataVersion.Winner];
        ++m_arrVersion[(int)DataVersion.Notice];
    }

    public void OnBetsInfo(object kData)
    {
        ArrayList kList = kData as ArrayList;
        if (kList == null)
            return;
        m_kBets.Clear();
        foreach (object o in kList)
        {
            Hashtable t = o as Hashtable;
            if (t == null)
                continue;
            OwnBet kBet = new OwnBet();
            kBet.round = ToInt(t["round"]);
            kBet.teamid = ToInt(t["teamid"]);
            kBet.stage = ToInt(t["stage"]);
            kBet.price = ToInt(t["price"]);
            kBet.reward = ToInt(t["reward"]);
            kBet.got = ToInt(t["got"]) != 0;
            m_kBets.Add(kBet);
        }
        ++m_arrVersion[(int)DataVersion.MyBet];
    }

    public void OnWinnerInfo(object kData)
    {
        ArrayList kList = kData as ArrayList;
        if (kList == null)
            return;
        // After the clear, any round and team missing from the answer reads as alive, with price
        // and goal 0.
        m_kRoundStates.Clear();
        foreach (object o in kList)
        {
            Hashtable t = o as Hashtable;
            if (t == null)
                continue;
            RoundState kState = new RoundState();
            kState.alive = ToInt(t["alive"]) != 0;
            kState.price = ToInt(t["price"]);
            kState.goal = ToInt(t["goal"]);
            m_kRoundStates[Key(ToInt(t["round"]), ToInt(t["teamid"]))] = kState;
        }
        ++m_arrVersion[(int)DataVersion.Winner];
    }

    public void OnMemberInfo(object kData)
    {
        ArrayList kList = kData as ArrayList;
        if (kList == null)
            return;
        // Not cleared: players from earlier answers stay until an answer names them again.
        foreach (object o in kList)
        {
            Hashtable t = o as Hashtable;
            if (t == null)
                continue;
            Member kMember = new Member();
            kMember.playerid = ToInt(t["playerid"]);
            kMember.teamid = ToInt(t["teamid"]);
            kMember.name = ToStr(t["name"]);
            kMember.avatar = ToInt(t["avatar"]);
            kMember.zhanli = ToInt(t["zhanli"]);
            kMember.warriors = ToIds(t["csvids"]);
            m_kMembers[kMember.playerid] = kMember;

            ArrayList kChallenges = t["challenges"] as ArrayList;
            if (kChallenges == null)
                continue;
            foreach (object c in kChallenges)
            {
                Hashtable ct = c as Hashtable;
                if (ct == null)
                    continue;
                Challenge kChal = new Challenge();
                kChal.attack = ToInt(ct["attack"]);
                kChal.defence = ToInt(ct["defence"]);
                kChal.lose = ToInt(ct["lose"]);
                // A challenge for a round that a later answer omits keeps its older entry.
                m_kChallenges[Key(ToInt(ct["round"]), kMember.playerid)] = kChal;
            }
        }
        ++m_arrVersion[(int)DataVersion.Member];
        ++m_arrVersion[(int)DataVersion.Challenge];
    }

    public void OnRecordsInfo(int nRound, int nTeamID1, int nTeamID2, object kData)
    {
        ArrayList kList = kData as ArrayList;
        if (kList == null)
            return;
        List<RecordAbstract> kRecords = new List<RecordAbstract>();
        foreach (object o in kList)
        {
            Hashtable t = o as Hashtable;
            if (t == null)
                continue;
            RecordAbstract kRecord = new RecordAbstract();
            kRecord.battleid = ToStr(t["battleid"]);
            kRecord.attackname = ToStr(t["attackname"]);
            kRecord.attackavatar = ToInt(t["attackavatar"]);
            kRecord.defencename = ToStr(t["defencename"]);
            kRecord.defenceavatar = ToInt(t["defenceavatar"]);
            kRecord.win = ToInt(t["win"]) != 0;
            kRecords.Add(kRecord);
        }
        // Replaces only this round and team pair; other pairs keep their records.
        m_kRecords[nRound + "_" + Key(nTeamID1, nTeamID2)] = kRecords;
        ++m_arrVersion[(int)DataVersion.Records];
    }
    #endregion

    #region queries
    public int GetDataVersion(DataVersion eVersion) { return m_arrVersion[(int)eVersion]; }
    public int GetGroupID() { return m_nGroupID; }
    public int GetSeasonid() { return m_nSeasonID; }
    public int GetRound() { return m_nRound; }
    public Stage GetStage() { return m_eStage; }
    /// <summary>
    /// Each Can method is true in exactly one stage; Finish enables none of them.
    /// </summary>
    public bool CanBuzhen() { return m_eStage == Stage.Wait; }
    public bool CanGuess() { return m_eStage == Stage.Guess; }
    public bool CanFight() { return m_eStage == Stage.Fight; }
    /// <summary>
    /// Returns the live list, which later answers clear and refill in place.
    /// </summary>
    public List<string> GetLeaveMessage() { return m_kLeaveMessage; }
    public List<OwnBet> GetOwnHistoryBets() { return m_kBets; }

    public bool TeamValid(int nTeamID)
    {
        return m_kTeams.ContainsKey(nTeamID);
    }

    public Team GetTeamInfo(int nTeamID)
    {
        Team kTeam;
        m_kTeams.TryGetValue(nTeamID, out kTeam);
        return kTeam;
    }

    public string GetTeamName(int nTeamID)
    {
        Team kTeam = GetTeamInfo(nTeamID);
        return kTeam != null ? kTeam.teamname : string.Empty;
    }

    public List<int> GetTeamMembers(int nTeamID)
    {
        Team kTeam = GetTeamInfo(nTeamID);
        // Returns the team's own list, so changing it changes the cache; null for an unknown team.
        return kTeam != null ? kTeam.members : null;
    }

    /// <summary>
    /// The team whose members hold the player; -1 when none does.
    /// </summary>
    public int GetTeamByPID(int nPlayerID)
    {
        // Scans every cached team and returns the first one whose member list holds the player.
        foreach (KeyValuePair<int, Team> pair in m_kTeams)
        {
            if (pair.Value.members.Contains(nPlayerID))
                return pair.Key;
        }
        return -1;
    }

    public Member GetMemberInfo(int nPlayerID)
    {
        Member kMember;
        m_kMembers.TryGetValue(nPlayerID, out kMember);
        return kMember;
    }

    public List<int> GetMemberWarriors(int nPlayerID)
    {
        Member kMember = GetMemberInfo(nPlayerID);
        return kMember != null ? kMember.warriors : null;
    }

    public Challenge GetChallenge(int nRound, int nPlayerID)
    {
        Challenge kChal;
        m_kChallenges.TryGetValue(Key(nRound, nPlayerID), out kChal);
        return kChal;
    }

    /// <summary>
    /// True when the player has already attacked in that round.
    /// </summary>
    public bool HaveFight(int nRound, int nPlayerID)
    {
        Challenge kChal = GetChallenge(nRound, nPlayerID);
        // A challenge entry with attack 0 counts as not having fought.
        return kChal != null && kChal.attack > 0;
    }

    public List<RecordAbstract> GetRecord(int nRound, int nTeamID1, int nTeamID2)
    {
        List<RecordAbstract> kRecords;
        // The team ids must be in the same order as in UpdateRecordsInfo, or the lookup finds
        // nothing.
        m_kRecords.TryGetValue(nRound + "_" + Key(nTeamID1, nTeamID2), out kRecords);
        return kRecords;
    }

    /// <summary>
    /// A team with no state for the round counts as alive.
    /// </summary>
    public bool GetTeamAlive(int nRound, int nTeamID)
    {
        RoundState kState;
        return !m_kRoundStates.TryGetValue(Key(nRound, nTeamID), out kState) || kState.alive;
    }

    public int GetTeamPrice(int nRound, int nTeamID)
    {
        RoundState kState;
        return m_kRoundStates.TryGetValue(Key(nRound, nTeamID), out kState) ? kState.price : 0;
    }

    /// <summary>
    /// Takes the team before the round, unlike GetTeamPrice, but builds the same Key(round, team).
    /// </summary>
    public int GetTeamGoal(int nTeamID, int nRound)
    {
        RoundState kState;
        return m_kRoundStates.TryGetValue(Key(nRound, nTeamID), out kState) ? kState.goal : 0;
    }

    /// <summary>
    /// 1 when the player belongs to the team, 2 when the team is the one his team meets in the
    /// current round (in round r teams meet inside blocks of 2^(r+1) ids, each from the other
    /// half), 0 otherwise.
    /// </summary>
    public int GetTeamAndMemberRelation(int nTeamID, int nPlayerID)
    {
        // In round 1, nBlock is 2. Team 1 (001) and team 3 (011) both give 0 when shifted right by
        // 2, so they share a block. Bit 1 is 0 for team 1 and 1 for team 3, so they sit in
        // opposite halves and give 2 if both are alive. Team 0 (000) also shares the block, but
        // its bit 1 matches team 1's, so the result is 0.
        int nMyTeam = GetTeamByPID(nPlayerID);
        if (nMyTeam < 0 || nTeamID < 0)
            return 0;
        if (nMyTeam == nTeamID)
            return 1;
        int nBlock = m_nRound + 1;
        bool bSameBlock = (nMyTeam >> nBlock) == (nTeamID >> nBlock);
        bool bOtherHalf = ((nMyTeam >> m_nRound) & 1) != ((nTeamID >> m_nRound) & 1);
        // Both teams must still be alive in the current round.
        if (bSameBlock && bOtherHalf && GetTeamAlive(m_nRound, nTeamID) && GetTeamAlive(m_nRound, nMyTeam))
            return 2;
        return 0;
    }
    #endregion
}
