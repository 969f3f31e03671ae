// Tests of the guild war: the war state the server sends into SYSGuildBattleSystem, bidding
// and joining, the route search over the war map, ranks and the war situation, and a battle record
// fetched from the record address and played. Uses GuildWorld (GuildTests.cs).
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;
using System.Reflection;
using sanguoprotocol;
using UnityEngine;
using Xunit;

/// <summary>
/// Like GuildTests, each test builds its own GuildWorld and disposes it, so war state sent in one
/// test is replaced by the next test's messages.
/// </summary>
public class GuildWarTests : IDisposable
{
    readonly GuildWorld m_kWorld = new GuildWorld();
    SYSGuildBattleSystem War { get { return Singleton<SYSGuildBattleSystem>.Instance(); } }

    public void Dispose()
    {
        m_kWorld.Dispose();
    }

    /// <summary>
    /// The local player's id, used so the war info puts the player itself on the map.
    /// </summary>
    static uint Me { get { return PlayerData.Instance().GetPlayerID(); } }

    /// <summary>
    /// Each building names its owner, with guilds 11 and 12 on its two sides and two and one
    /// players.
    /// </summary>
    static BuildingStateNode Building(uint nId, uint nOwner)
    {
        return new BuildingStateNode { building_id = nId, owner_guild_id = nOwner, guild_id_a = 11, guild_id_b = 12, player_count_a = 2, player_count_b = 1 };
    }

    /// <summary>
    /// Season 3, round 2; only the stage changes between calls.
    /// </summary>
    static GuildWarGlobalInfo Season(uint nStage)
    {
        return new GuildWarGlobalInfo { guild_war_idx = 3, round_idx = 2, stage_idx = nStage };
    }

    // Me in guild 11 (red) against guild 12 (blue); city 1 is red's, city 2 blue's.
    void SendWarInfo(uint nStage)
    {
        // Building rows: id, name, then numbers; the first of them, 30 for Fort and 20 for Pass,
        // shows up below as the guilds' points in stage 2.
        m_kWorld.Table("CSVGuildWarBuildings", "1,Fort,30,10,60", "2,Pass,20,10,60");
        // The base info sets the player's guild to 11, so guild 11 is the red side.
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_BASE_IINFO, new SCGuildBaseInfo { guild_info = new GuildDetailInfo { id = 11 } });
        // Reset before each war info, so entering the battle scene is not skipped on a value left
        // by an earlier test.
        War.m_bInBattle = false;
        SCGuildWarInfo kInfo = new SCGuildWarInfo();
        kInfo.season_info = Season(nStage);
        kInfo.cur_building_id = 1;
        kInfo.pair_info = new GuildWarPairNode();
        kInfo.pair_info.guild_info_a = new GuildWarGuildSimpleInfo { guild_id = 11, guild_name = "Shu", server_id = 4 };
        kInfo.pair_info.guild_info_b = new GuildWarGuildSimpleInfo { guild_id = 12, guild_name = "Wei", server_id = 5 };
        kInfo.building_states.Add(Building(1, 11));
        kInfo.building_states.Add(Building(2, 12));
        // Two players: the local one staying in city 1 with two tired layers, and 502 of guild 12
        // in state 1 at city 2.
        kInfo.player_states.Add(new GuildWarPlayerState { player_id = Me, guild_id = 11, from_building_id = 1, to_building_id = 1, tired_layer = 2 });
        kInfo.player_states.Add(new GuildWarPlayerState { player_id = 502, guild_id = 12, state = 1, from_building_id = 2, to_building_id = 2 });
        // The command is stamped with the current server time and points at city 2; the first test
        // checks that it becomes the focus list.
        kInfo.cmd = new GuildWarMasterCmdNode { building_id = 2, send_time = (uint)Singleton<UT_TimeSystem>.Instance().GetServerTime() };
        // The war info arrives as message type 706.
        m_kWorld.Deliver(706, kInfo);
    }

    [Fact]
    public void WarInfoAndTheStateNoticesUpdateTheBattleSystem()
    {
        SendWarInfo(2);
        Assert.Equal("Shu", War.m_strNameRed);
        Assert.Equal(12u, War.m_iGuildIDBlue);
        Assert.True(War.GetJoin());
        // In stage 2 each side's points are the building values of the cities it holds: red holds
        // Fort (30), blue holds Pass (20).
        Assert.Equal(30, War.m_iPointRed);
        Assert.Equal(20, War.m_iPointBlue);
        Assert.Equal(1u, War.m_iMyCityID);
        // From and to both being city 1 puts the player in the stay state.
        Assert.Equal(EActionStateType.EAST_Stay, War.m_eMyStatyType);
        Assert.Equal(EGuildType.EGT_BLUE, War.GetWarriorData(502).m_eGroup);
        Assert.Equal(new List<uint> { 2 }, War.m_lFocusCity);
        // The war info makes the client send one act request for the player's current city.
        CSReqGuildWarAct kAct = Assert.Single(m_kWorld.Requests<CSReqGuildWarAct>(ProtocolType.CS_REQ_GUILD_WAR_ACT, 1));
        Assert.Equal(1u, kAct.building_id);
        Assert.True(EngineHost.RunUntil(() => !Game.Instance().IsLoadingScene(), 50));
        Assert.Equal(ELevel.LVL_Guild_Battle, Game.Instance().GetCurScene());

        // Blue takes city 1.
        SCNotifyBuildingState kBuildings = new SCNotifyBuildingState();
        kBuildings.state_info.Add(Building(1, 12));
        m_kWorld.Deliver(710, kBuildings);
        // With both cities blue's, red has 0 and blue has 30 + 20 = 50.
        Assert.Equal(0, War.m_iPointRed);
        Assert.Equal(50, War.m_iPointBlue);

        // I set off from city 1 to city 2.
        SCNotifyGuildWarPlayerState kPlayers = new SCNotifyGuildWarPlayerState();
        kPlayers.player_state.Add(new GuildWarPlayerState { player_id = Me, guild_id = 11, state = 2, from_building_id = 1, to_building_id = 2, battle_count = 3 });
        m_kWorld.Deliver(711, kPlayers);
        // City id 0 while the player is on the road; the destination is kept as the target
        // building.
        Assert.Equal(0u, War.m_iMyCityID);
        Assert.Equal(2u, War.m_iTargetBuilding);
        Assert.Equal(3u, War.m_iMyBattleCount);

        m_kWorld.Deliver(712, new SCNotifyGuildWarStage { season_info = Season(3) });
        Assert.Equal(3u, War.m_iStage);
        Assert.Equal(3u, War.GetGuildWarStage().season_info.stage_idx);

        // The notice is cleared so that GetTitleNotice below shows only the text made by the new
        // command.
        War.ClearNotice();
        m_kWorld.Deliver(781, new SCGuildWarMasterCmd { cmd = new GuildWarMasterCmdNode { building_id = 1, send_time = (uint)Singleton<UT_TimeSystem>.Instance().GetServerTime() } });
        // A new command adds its city after the ones already in the list, giving [2, 1].
        Assert.Equal(new List<uint> { 2, 1 }, War.m_lFocusCity);
        // City 1 is blue's now: the order is to attack it.
        Assert.Equal(string.Format(ConstString.UI_GuildWar_Focus, ConstString.UI_GuildWar_ActFight, "Fort"), War.GetTitleNotice());
    }

    [Fact]
    public void WarriorPastItsMarchingTimeAsksToActOnce()
    {
        SendWarInfo(2);
        // My guild mate 503 marches from city 1 to city 2 and its time is up.
        SCNotifyGuildWarPlayerState kPlayers = new SCNotifyGuildWarPlayerState();
        // Its time left equals the current server time, so the march counts as over straight away.
        kPlayers.player_state.Add(new GuildWarPlayerState { player_id = 503, guild_id = 11, state = 2, from_building_id = 1, to_building_id = 2, state_left_time = (uint)Singleton<UT_TimeSystem>.Instance().GetServerTime() });
        m_kWorld.Deliver(711, kPlayers);
        // A few frames give the per-frame update a chance to notice the expired march.
        EngineHost.RunFrames(5);

        // The war info's own act request, then one for 503.
        CSReqGuildWarAct kAct = Assert.Single(m_kWorld.Requests<CSReqGuildWarAct>(ProtocolType.CS_REQ_GUILD_WAR_ACT, 3), r => r.act_type == 4);
        Assert.Equal(503u, kAct.player_id);
        Assert.Equal(11u, kAct.guild_id);
    }

    [Fact]
    public void FirstStageShowsOneScoreAndItsEndAsksForTheWholeWarAgain()
    {
        // Server 4 and guild 11 are given here; the repeated war info request below is expected to
        // carry them.
        War.GetBattleData(4, 11);
        SendWarInfo(1);
        // In stage 1 both bars show the same value, 30, instead of a split by the cities held.
        Assert.Equal(30, War.m_iPointRed);
        Assert.Equal(30, War.m_iPointBlue);

        m_kWorld.Deliver(712, new SCNotifyGuildWarStage { season_info = Season(2) });
        List<CSReqGuildWarInfo> kRequests = m_kWorld.Requests<CSReqGuildWarInfo>(ProtocolType.CS_REQ_GUILD_WAR_INFO, 2);
        // The second request is the one that follows moving from stage 1 to stage 2; it carries
        // the guild and server from GetBattleData.
        Assert.Equal(2, kRequests.Count);
        Assert.Equal(11u, kRequests[1].guild_id);
        Assert.Equal(4u, kRequests[1].server_id);
    }

    [Fact]
    public void WarOverviewSplitsItsScoreBarEvenlyWhileNeitherGuildHoldsACity()
    {
        SendWarInfo(2);
        Assert.True(EngineHost.RunUntil(() => !Game.Instance().IsLoadingScene(), 50));
        SCNotifyBuildingState kBuildings = new SCNotifyBuildingState();
        // Owner 0 on both cities leaves neither guild with points.
        kBuildings.state_info.Add(Building(1, 0));
        kBuildings.state_info.Add(Building(2, 0));
        m_kWorld.Deliver(710, kBuildings);

        GameObject kRoot = new GameObject("UIGuildWarGlobal");
        // The object stays inactive while the component is added and filled, so Unity calls its
        // Awake and OnEnable only once the widgets are set.
        kRoot.SetActive(false);
        UIGuildWarGlobal kOverview = kRoot.AddComponent<UIGuildWarGlobal>();
        Widgets.Fill(kOverview);
        kRoot.SetActive(true);
        // One frame lets the overview run its update code and set the bar.
        EngineHost.Frame();

        Assert.Equal(0, War.m_iPointRed + War.m_iPointBlue);
        // With 0 points in all the bar is set to half instead of dividing by zero.
        Assert.Equal(0.5f, kOverview.m_kSlideBar.fillAmount);
    }

    [Fact]
    public void BidInfoBidsAndJoinListGoThroughTheirRequestsAndReplies()
    {
        War.OnReqGuildWarBidInfo();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GET_ALL_GUILD_WAR_BID_INFO, 1));
        SCGetAllGuildWarBidInfo kBids = new SCGetAllGuildWarBidInfo { guild_bid_count = 200, guild_money = 900 };
        kBids.all_bid_guilds.Add(new GuildWarBidSimpleNode { name = "Wu", bid_count = 300 });
        m_kWorld.Deliver(702, kBids);
        // The bid reply, message 702, is kept whole and read back through GetGuildWarBidInfo.
        Assert.Equal(300u, Assert.Single(War.GetGuildWarBidInfo().all_bid_guilds).bid_count);

        War.OnReqGuildWarDoBid(250);
        Assert.Equal(250u, Assert.Single(m_kWorld.Requests<CSReqBidForGuildWar>(ProtocolType.CS_REQ_BID_FOR_GUILD_WAR, 1)).bid_count);
        // The bid's reply asks for the bid info again.
        m_kWorld.Deliver(704, new GameEvent());
        // Reply 704 brings a second request for the bid info; the count of two includes the first
        // one.
        Assert.Equal(2, m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GET_ALL_GUILD_WAR_BID_INFO, 2).Count);

        War.OnReqGuildWarJoinList();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GROUP_SERVER_GUILDS, 1));
        SCGroupServerGuilds kJoin = new SCGroupServerGuilds();
        kJoin.server_guilds.Add(new GuildWarSingleServerGuilds { server_id = 4 });
        kJoin.server_guilds[0].guilds.Add(new GuildWarGuildSimpleInfo { guild_id = 11, guild_name = "Shu" });
        m_kWorld.Deliver(718, kJoin);
        Assert.Equal("Shu", War.GetGuildWarJoinList().server_guilds[0].guilds[0].guild_name);

        War.OnReqGuildLeaderInfo(11);
        Assert.Equal(11u, Assert.Single(m_kWorld.Requests<CSReqGlobalGuildInfo>(ProtocolType.CS_REQ_GLOBAL_GUILD_INFO, 1)).guild_id);
        // The chosen guild id is kept from the request until the reply arrives.
        Assert.Equal(11, War.GetSelectGuildId());
        m_kWorld.Deliver(720, new SCGlobalGuildInfo());
        Assert.NotNull(War.GetLeaderInfo());
        // Reply 720 stores the leader info and sets the selection back to -1.
        Assert.Equal(-1, War.GetSelectGuildId());
    }

    [Fact]
    public void JoinDetailShowsEachJoinListOnItsOwnThirtyGuildRows()
    {
        // Server and guild item templates are children of the detail panel and point back to it;
        // the root stays inactive until every field is filled, for the same reason as the overview
        // test.
        GameObject kRoot = new GameObject("UIGuildWarJoinDetail");
        kRoot.SetActive(false);
        UIGuildWarJoinDetail kDetail = kRoot.AddComponent<UIGuildWarJoinDetail>();
        kDetail.m_kServerItem = ClientWorld.Child(kRoot, "server").AddComponent<UIGuildWarJoinServerItem>();
        kDetail.m_kServerItem.m_kPanelDetail = kDetail;
        kDetail.m_kGuildItem = ClientWorld.Child(kRoot, "guild").AddComponent<UIGuildWarJoinGuildItem>();
        kDetail.m_kGuildItem.m_kPanelDetail = kDetail;
        Widgets.Fill(kDetail.m_kServerItem);
        Widgets.Fill(kDetail.m_kGuildItem);
        Widgets.Fill(kDetail);
        kRoot.SetActive(true);

        SCGroupServerGuilds kJoin = new SCGroupServerGuilds();
        kJoin.server_guilds.Add(new GuildWarSingleServerGuilds { server_id = 4 });
        kJoin.server_guilds[0].guilds.Add(new GuildWarGuildSimpleInfo { guild_id = 11, guild_name = "Shu" });
        // The same reply three times, one frame after each.
        for (int i = 0; i < 3; i++)
        {
            m_kWorld.Deliver(718, kJoin);
            EngineHost.Frame();
        }
        // After three replies the grid has 30 rows, and the first shows the one guild sent.
        Assert.Equal(30, kDetail.m_kGridGuild.transform.childCount);
        Assert.Equal("Shu", kDetail.m_kGridGuild.transform.GetChild(0).GetComponent<UIGuildWarJoinGuildItem>().m_kLabName.text);
    }

    [Fact]
    public void RouteSearchPrefersOwnCitiesAndFindsNoneWithoutARoad()
    {
        // Cities 0..5 with the route costs of the war screen: 1 between two own cities, 10 from
        // an own city to another, 10000 between two others. City 5 has no road.
        List<stEdgeNode> kEdges = new List<stEdgeNode>();
        // Edges are given as (from, to, cost).
        kEdges.Add(new stEdgeNode(0, 1, 1));
        kEdges.Add(new stEdgeNode(1, 3, 1));
        kEdges.Add(new stEdgeNode(0, 2, 10));
        kEdges.Add(new stEdgeNode(2, 3, 10000));
        kEdges.Add(new stEdgeNode(3, 4, 10));
        PathFinder kFinder = new PathFinder();
        Assert.True(kFinder.MakeGraph(0, 5, kEdges));

        List<uint> kPath = new List<uint>();
        // 0 to 4 by cities 1 and 3 costs 1 + 1 + 10 = 12, against 10 + 10000 + 10 by city 2. The
        // path leaves out the start city.
        Assert.True(kFinder.Search(0, 4, kPath));
        Assert.Equal(new List<uint> { 1, 3, 4 }, kPath);
        kPath.Clear();
        Assert.True(kFinder.Search(4, 2, kPath));
        // Roads run both ways: 4, 3, 1, 0, 2 costs 10 + 1 + 1 + 10 = 22, against 10 + 10000 by way
        // of 3 to 2.
        Assert.Equal(new List<uint> { 3, 1, 0, 2 }, kPath);
        kPath.Clear();
        // A city with no edges gives false and leaves the list empty.
        Assert.False(kFinder.Search(0, 5, kPath));
        Assert.Empty(kPath);
        // MakeGraph refuses an upper bound of 100 with the same edges.
        Assert.False(kFinder.MakeGraph(0, 100, kEdges));
    }

    [Fact]
    public void WarMapPathsRunBothWaysAlongTheirPoints()
    {
        // Road 40 to 41 through three points, 2 then 4 apart, added out of order.
        War.AddPath(40, 41, 1, new Vector3(0f, 0f, 3f), new Vector3(1f, 0f, 0f), new Vector3(1f, 0f, 9f));
        War.AddPath(40, 41, 0, new Vector3(0f, 0f, 1f), new Vector3(1f, 0f, 0f), new Vector3(1f, 0f, 9f));
        War.AddPath(40, 41, 2, new Vector3(0f, 0f, 7f), new Vector3(1f, 0f, 0f), new Vector3(1f, 0f, 9f));
        // CaculatePath puts the points in index order, 1, 3, 7 along z, and measures the road: 2 +
        // 4 = 6.
        War.CaculatePath();

        Vector3 kPos, kTarget;
        Assert.Equal(6f, War.GetPath(40, 41).m_fLength, 3);
        // Half of 6 is 3 units along: 2 to reach z = 3, then 1 more, giving (0,0,4), with the next
        // point, z = 7, as the target.
        Assert.True(War.GetPath(40, 41).GetPos(0.5f, out kPos, out kTarget));
        Assert.Equal(new Vector3(0f, 0f, 4f), kPos);
        Assert.Equal(new Vector3(0f, 0f, 7f), kTarget);
        // The reverse road starts from the last point, z = 7.
        Assert.True(War.GetPath(41, 40).GetPos(0f, out kPos, out kTarget));
        Assert.Equal(new Vector3(0f, 0f, 7f), kPos);
        Assert.Equal(new Vector3(1f, 0f, 0f), War.GetPlacePos(40));
        // A pair of cities with no road gives null.
        Assert.Null(War.GetPath(41, 42));
    }

    [Fact]
    public void KillListRanksAndSituationGoThroughTheirRequestsAndReplies()
    {
        War.OnReqKillList(11, 12, 2);
        CSReqGuildWarRoundGlobalPlayerRanking kKill = Assert.Single(m_kWorld.Requests<CSReqGuildWarRoundGlobalPlayerRanking>(ProtocolType.CS_REQ_GUILD_WAR_ROUND_GLOBAL_PLAYER_RANKING, 1));
        // Both guilds and the round go into the kill-rank request in that order.
        Assert.Equal(new uint[] { 11, 12, 2 }, new[] { kKill.guild_id_a, kKill.guild_id_b, kKill.round_idx });
        SCGuildWarRoundGlobalPlayerRanking kKills = new SCGuildWarRoundGlobalPlayerRanking { player_id = 501 };
        kKills.PlayerScores.Add(new GuildWarPlayerScore { player_id = 501, rank = 1 });
        m_kWorld.Deliver(733, kKills);
        Assert.Equal(1u, Assert.Single(War.GetKillRank().PlayerScores).rank);

        War.OnReqAllGuildList();
        War.OnReqPlayerList();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_WAR_GLOBAL_GUILD_RANKING, 1));
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_WAR_GLOBAL_PLAYER_RANKING, 1));
        SCGuildWarGlobalGuildRanking kGuilds = new SCGuildWarGlobalGuildRanking();
        kGuilds.GuildScores.Add(new GuildWarGuildScore { guild_id = 11, rank = 2 });
        // Guild and player rankings arrive as 727 and 729 and are kept apart.
        m_kWorld.Deliver(727, kGuilds);
        SCGuildWarGlobalPlayerRanking kPlayers = new SCGuildWarGlobalPlayerRanking();
        kPlayers.PlayerScores.Add(new GuildWarPlayerScore { player_name = "Zhang", rank = 3 });
        m_kWorld.Deliver(729, kPlayers);
        Assert.Equal(2u, Assert.Single(War.GetGuildRanking().GuildScores).rank);
        Assert.Equal("Zhang", Assert.Single(War.GetPlayerRanking().PlayerScores).player_name);

        War.OnReqGuildWarSituation(4, 11);
        // The situation request carries the server and guild given; the reply, 722, is read back
        // whole.
        CSReqGuildWarPairInfo kPair = Assert.Single(m_kWorld.Requests<CSReqGuildWarPairInfo>(ProtocolType.CS_REQ_GUILD_WAR_PAIR_INFO, 1));
        Assert.Equal(4u, kPair.server_id);
        m_kWorld.Deliver(722, new SCGuildWarPairInfo { guild_id = 11, season_info = Season(2) });
        Assert.Equal(11u, War.GetGuildWarSituation().guild_id);
    }

    [Fact]
    public void BattleRecordFromTheRecordAddressIsPlayed()
    {
        // A minimal record with two troops, written with the client's own serializer, so the fetch
        // reads it as it would read a server one.
        BattleData kRecord = new BattleData { id = "r-77", limitround = 0 };
        kRecord.attack = new BattleTroop { pid = 901, tech = new TechRestraint() };
        kRecord.defence = new BattleTroop { pid = 902, tech = new TechRestraint() };
        string strFile = Path.Combine(m_kWorld.Dir, "record.bin");
        using (FileStream kOut = File.Create(strFile))
        {
            NetReciever.m_kSerializer.Serialize(kOut, kRecord);
        }
        // The record address is a setting the channel data reads when the SDK is made.
        EngineHost.Settings["battlerecord"] = new Uri(strFile).AbsoluteUri;
        // The SDK singleton is cleared so the next Instance() makes a new SDK, which reads the
        // setting just written.
        typeof(Singleton<SdkInterface>).GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // Clicking fight opens a confirm box, so the box prefab must be registered before the
        // click.
        EngineHost.RegisterPrefab("UI/UI_MessageBox_Confirm_Prefab", ClientWorld.ConfirmBoxPrefab());
        // Cleared so the wait below only ends once the fetched record has started a battle.
        War.m_bFighting = false;

        GameObject kRow = new GameObject("pair");
        UIGuildWarriorPair kPair = kRow.AddComponent<UIGuildWarriorPair>();
        kPair.m_kFight = ClientWorld.Child(kRow, "fight");
        kPair.m_kWarriors = new[] { Warrior(kRow, "red"), Warrior(kRow, "blue") };
        // The pair row's data sets both warriors and the record id that the fight button fetches.
        kPair.Data = new UIGuildWarriorPair.UIData { red = new BuildingPlayerNode { player_id = 901 }, blue = new BuildingPlayerNode { player_id = 902 }, battle = "r-77" };
        EngineHost.Frame();
        // The first click opens the confirm box and the second confirms it; a frame in between
        // lets the box be created.
        UICamera.Notify(kPair.m_kFight, "OnClick", null);
        EngineHost.Frame();
        UIMessageBoxConfirm kBox = UnityEngine.Object.FindObjectOfType<UIMessageBoxConfirm>();
        UICamera.Notify(kBox.m_confirmBtn, "OnClick", null);

        // the record is fetched in the background
        Assert.True(EngineHost.RunUntil(() => { System.Threading.Thread.Sleep(2); return War.m_bFighting; }, 1000));
        Assert.Equal("r-77", Singleton<SYSBattleSystem>.Instance().m_kBattleData.id);
        // The record played is the one from the file, and it is played with runmode 8.
        Assert.Equal(8, Singleton<SYSBattleSystem>.Instance().m_kBattleData.runmode);
    }

    /// <summary>
    /// Builds a warrior info widget under the parent with the head, name, rank, number, level,
    /// tiredness and detail parts the pair row uses, each on its own named child.
    /// </summary>
    static UIGuildWarriorInfo Warrior(GameObject kParent, string strName)
    {
        GameObject kObj = ClientWorld.Child(kParent, strName);
        UIGuildWarriorInfo kInfo = kObj.AddComponent<UIGuildWarriorInfo>();
        kInfo.m_kHead = ClientWorld.Child(kObj, "head").AddComponent<UITexture>();
        kInfo.m_kName = ClientWorld.Child(kObj, "name").AddComponent<UILabel>();
        kInfo.m_kOfficalRank = ClientWorld.Child(kObj, "rank").AddComponent<UILabel>();
        kInfo.m_kNum = ClientWorld.Child(kObj, "num").AddComponent<UISprite>();
        kInfo.m_kLevel = ClientWorld.Child(kObj, "level").AddComponent<UISprite>();
        kInfo.m_kTexTired = ClientWorld.Child(kObj, "tired").AddComponent<UITexture>();
        kInfo.m_kBtnDetail = ClientWorld.Child(kObj, "detail");
        return kInfo;
    }
}
