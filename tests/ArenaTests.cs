// Tests of the arena: the arena data, target, rank and records from the server taken in by
// SYSArenaSystem with its levels from the table; the arena screen its frame update opens, with the
// reward panels from the tables; the trials opened, changed and repeated through
// SYSChallengeSystem; the competitor ladder's state and requests; the cup team battle's JSON from the
// battle-record address as its screens read it, and a bet's reward claimed. TableFile (a table row)
// and Widgets (a screen's widgets), shared with ActivityTests, are at the end.
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;
using System.Reflection;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class ArenaTests : IDisposable
{
    public ArenaTests()
    {
        ClientWorld.Start();
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    [Fact]
    public void ArenaDataFromTheServerReachesTheArenaSystemAndALevelUpReadsTheLevelTable()
    {
        SystemsWorld.Table<CSVArenaLevel>(TableFile.Row(25, 0, 41, 1, 1, 3, "Bronze"), TableFile.Row(25, 0, 42, 1, 1, 3, "Silver"), TableFile.Row(25, 0, 43, 1, 2, 3, "Gold"));
        SYSArenaSystem kArena = Singleton<SYSArenaSystem>.Instance();

        ArenaAesst kAsset = new ArenaAesst();
        kAsset.iArenaLevel = 42;
        kAsset.iCurSeasonID = 6;
        ClientWorld.Deliver(550, kAsset);
        ArenaBattleInfo kTarget = new ArenaBattleInfo();
        kTarget.strName = "rival";
        kTarget.iCardID.Add(91001);
        ClientWorld.Deliver(552, kTarget);
        ArenaTotalRank kRank = new ArenaTotalRank();
        kRank.iMyRank = 12;
        ClientWorld.Deliver(557, kRank);
        ArenaBattleRecordInfo kRecords = new ArenaBattleRecordInfo();
        kRecords.kBattleInfo.Add(new ArenaBattleInfoData { iID = 3, iPoint = 25, strName = "won" });
        kRecords.kBattleInfo.Add(new ArenaBattleInfoData { iID = 0, iPoint = 9 });
        ClientWorld.Deliver(561, kRecords);

        Assert.Equal(6, kArena.GetSeasonNum());
        Assert.Equal("rival", PlayerData.Instance().GetDataObject<ArenaBattleInfo>(DataTypeIndex.DTI_ArenaBattleInfo).strName);
        Assert.Equal(12, PlayerData.Instance().GetDataObject<ArenaTotalRank>(DataTypeIndex.DTI_ArenaTotalRank).iMyRank);
        ArenaBattleRecordData kRecord = Assert.Single(kArena.m_iArenaInfoList);
        Assert.Equal("won", kRecord.m_strTargetName);
        Assert.Equal(25, kRecord.m_iPoint);

        // Silver to gold crosses a level type, so the outline effect is raised too.
        kArena.m_bShowOutLineFX = false;
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, new GameEvent { eventtype = GameEventID.GameEventId_ArenaLevelChange, intparam = { 43 } });
        Assert.Equal(43, kArena.m_iShowLevelUp);
        Assert.True(kArena.m_bShowFX);
        Assert.True(kArena.m_bShowOutLineFX);
        Assert.Equal("Gold", CSVArenaLevel.Instance().GetItem(kArena.m_iShowLevelUp).strName);
    }

    // A client started afresh, its Game object alive to run the systems' frame updates and coroutines.
    internal static void FreshClient()
    {
        ClientWorld.Stop();
        NetworkTests.ResetClient();
        ClientWorld.Start();
    }

    [Fact]
    public void ArenaScreenOpensOnRequestAndItsRewardPanelsComeFromTheTables()
    {
        FreshClient();
        SystemsWorld.Table<CSVArenaLevel>(TableFile.Row(25, 0, 42, 1, 2, 2, 3, 3, "Silver", 8, 100), TableFile.Row(25, 0, 43, 1, 3, 3, "Gold"));
        SystemsWorld.Table<CSVArenaSeasonRewardClient>(TableFile.Row(10, 0, 1, 1, 5, 4, 42, 8, "old"),
            TableFile.Row(10, 0, 2, 1, 6, 4, 42, 7, "lose 5", 8, "win 9"), TableFile.Row(10, 0, 3, 1, 6, 4, 43, 8, "win 20"));
        SystemsWorld.Table<CSVArenaLevelReward>(TableFile.Row(5, 0, 1, 1, "7 1|8 2|9 3", 3, 1, 4, 900),
            TableFile.Row(5, 0, 2, 1, "7 1|8 40|9 3", 3, 2, 4, 500), TableFile.Row(5, 0, 3, 1, "7 1|8 40|9 3", 3, 2, 4, 500),
            TableFile.Row(5, 0, 4, 1, "7 1|8 25|9 3", 3, 3, 4, 300), TableFile.Row(5, 0, 5, 1, "7 1|8 25|9 3", 3, 3, 4, 300));
        ArenaAesst kAsset = new ArenaAesst();
        kAsset.iArenaLevel = 42;
        kAsset.iCurSeasonID = 6;
        ClientWorld.Deliver(550, kAsset);
        ArenaTotalRank kRank = new ArenaTotalRank();
        kRank.iMyRank = 5;
        ClientWorld.Deliver(557, kRank);

        // The editor's part: the arena prefab with its widgets; the city's camera and main screen under it.
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        GameObject kPrefab = ClientWorld.Child(kAssets, "UI_Arena_Prefab");
        UIArena kTemplate = kPrefab.AddComponent<UIArena>();
        Widgets.Fill(kTemplate);
        foreach (UICheckbox kTab in new[] { kTemplate.m_kBtnSeasonReward, kTemplate.m_kBtnCompetitionReward, kTemplate.m_kbtnKingReward })
        {
            ClientWorld.Child(kTab.gameObject, "label").AddComponent<UILabel>();
        }
        EngineHost.RegisterPrefab("UI/UI_Arena_Prefab", kPrefab);
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        Camera kCity = new GameObject("city camera").AddComponent<Camera>();
        kCity.gameObject.tag = "MainCamera";
        Singleton<UIManager>.Instance().ShowMainUI();

        Singleton<SYSArenaSystem>.Instance().m_bShowUIArena = true;
        EngineHost.Frame();
        UIArena kArena = UnityEngine.Object.FindObjectOfType<UIArena>();
        Assert.Equal(FULLSCREENUI.UI_ARENA, Singleton<UIManager>.Instance().GetStackTopUIType());
        Assert.False(Singleton<SYSArenaSystem>.Instance().m_bShowUIArena);
        Assert.False(kCity.enabled);

        // The reward tabs call their handlers by name, as the prefab's checkboxes do.
        kArena.SendMessage("OnShowCompetitionReward");
        Assert.Equal("win 9", kArena.m_kLabNowRewardWin.text);
        Assert.Equal("lose 5", kArena.m_kLabNowRewardFail.text);
        Assert.Equal("win 20", kArena.m_kLabNextRewardWin.text);
        Assert.Equal("yin_3", kArena.m_kSpriteNowRankingNum.spriteName);

        // Rank 5 is in the band of rows 4 and 5; the next better band starts at rank 3.
        kArena.SendMessage("OnShowKingReward");
        Assert.True(kArena.m_kPanelKing.activeSelf);
        Assert.False(kArena.m_kNotInRank.activeSelf);
        Assert.Equal(ConstString.ArenaNextReward + string.Format(ConstString.ArenaRanking, 3), kArena.m_kLabNextRankingKing.text);
        Assert.Equal(new[] { "Three3_Tex", "Zero0_Tex", "Zero0_Tex" }, Array.ConvertAll(kArena.m_kNowRewardNum1, k => k.spriteName)[0..3]);
        Assert.True(kArena.m_kNextRewardArr[2].activeSelf);
    }

    [Fact]
    public void TrialOpensByIndexChangesAndTakesTheRepeatResults()
    {
        SystemsWorld.Table<CSVCard>(TableFile.Row(56, 0, 93001, 46, 507));
        SystemsWorld.Table<CSVChallenge>(TableFile.Row(19, 0, 8, 1, "trial", 2, 507));
        SYSChallengeSystem kTrials = Singleton<SYSChallengeSystem>.Instance();
        kTrials.m_bShowChallengeUI = false;

        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, new GameEvent { eventtype = GameEventID.UI_OPEN_CHALLENGE_UI, intparam = { 8 } });
        Assert.True(kTrials.m_bShowChallengeUI);
        Assert.Equal(93001, kTrials.m_nCardId);
        kTrials.m_bShowChallengeUI = false;

        kTrials.SetChallengeIndex(8);
        Assert.True(kTrials.SendChangeIndexRequest());
        GameEvent kChange = Assert.Single(ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
        Assert.Equal(GameEventID.CLICK_CHALLENGE_ITEM, kChange.eventtype);
        Assert.Equal(new List<int> { 8 }, kChange.intparam);

        kTrials.onReqRepeatChallenge(8);
        Assert.Equal(new List<int> { 8 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_Challenge_RepeatLevel, 1)).intparam);
        int nDirty = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);
        RepeatChallengeResultList kResults = new RepeatChallengeResultList();
        kResults.kResult.Add(new RepeatChallengeResult { iCardID = 93001, bGetItem = true });
        ClientWorld.Deliver((int)ProtocolType.CS_ChallengeUseRepeatResult, kResults);
        EngineHost.Frame();

        Assert.Equal(nDirty + 1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat));
        Assert.True(Assert.Single(kTrials.GetRepeatResult().kResult).bGetItem);
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }

    [Fact]
    public void TrialScreenOfACardWithOneStageShowsThatStage()
    {
        SystemsWorld.Table<CSVCard>(TableFile.Row(56, 0, 93001, 1, "sword", 46, 507), TableFile.Row(56, 0, 507, 1, "shard", 2, 2));
        SystemsWorld.Table<CSVChallenge>(TableFile.Row(19, 0, 8, 1, "trial", 2, 507, 3, 4));
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        Widgets.Fill(ClientWorld.Child(kAssets, "UI/UIBigCard_Prefab").AddComponent<UIRemoteCard>());
        EngineHost.RegisterPrefab("UI/UIBigCard_Prefab", kAssets.transform.GetChild(0).gameObject);
        GameObject kRoot = new GameObject("UIChallengeLevel");
        kRoot.SetActive(false);
        UIChallengeLevel kLevel = kRoot.AddComponent<UIChallengeLevel>();
        Widgets.Fill(kLevel);
        kRoot.SetActive(true);

        kLevel.ShowCard(93001);
        Assert.Equal(8, kLevel.m_kLevelItems[0].m_nChallengeIndex);
        Assert.Equal(ConstString.UI_Challenge_JueXing_Yong + ": [FF0000]0[-]/4", kLevel.m_kItemsNum[0].text);
    }

    [Fact]
    public void CompetitorStateAndRankComeFromTheServerAndItsSeasonTimeFromTheTable()
    {
        SystemsWorld.Table<CSVCompetitorInfo>(TableFile.Row(5, 0, 3, 1, "first week", 2, "second week"));
        SYSCompetitor kCup = Singleton<SYSCompetitor>.Instance();
        CompetitorInfo kInfo = new CompetitorInfo();
        kInfo.iSeasonID = 3;
        kInfo.iPoint = 140;
        kInfo.bOpen = true;
        kInfo.kBattleRecord.Add(new CompetitorData { strWinName = "me", iPoint = 15 });
        ClientWorld.Deliver(654, kInfo);
        ArenaTotalRank kRank = new ArenaTotalRank();
        kRank.iMyRank = 4;
        ClientWorld.Deliver(652, kRank);

        Assert.Equal(140, kCup.m_iCompetitotPoint);
        Assert.Equal(4, kCup.m_iMyRank);
        Assert.Equal("me", Assert.Single(kCup.m_kBattleRecordList).strWinName);
        Assert.Equal("first week", kCup.GetSuperPVPString());

        kCup.ReqFindTarget();
        kCup.ReqCancelFindTarget();
        List<GameEvent> kSent = ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 2);
        Assert.Equal(new[] { SYSCompetitor.EVENT_REQ_FIND_TARGET, SYSCompetitor.EVENT_REQ_CANCEL_FIND }, kSent.ConvertAll(e => e.eventtype));
        Assert.All(kSent, e => Assert.Equal(new List<int> { 3 }, e.intparam));
        Assert.True(kCup.m_bCancelFind);

        // Once the ladder closes and the finals open, the season shows the finals' time.
        kInfo.bOpen = false;
        kInfo.bFinalsOpen = true;
        ClientWorld.Deliver(654, kInfo);
        Assert.Equal("second week", kCup.GetSuperPVPString());
    }

    [Fact]
    public void CupTeamDataComesFromTheBattleRecordAddressAndABetsRewardIsClaimed()
    {
        // The channel data of the fresh client reads the battle-record setting.
        string strFile = Path.Combine(Path.GetTempPath(), "cup_" + Guid.NewGuid().ToString("N") + ".json");
        EngineHost.Settings["battlerecord"] = new Uri(strFile).AbsoluteUri;
        FreshClient();
        SYSTeamBattleSystem kCup = Singleton<SYSTeamBattleSystem>.Instance();
        int nPlayer = (int)PlayerData.Instance().GetPlayerID();

        Answer(strFile, SYSTeamBattleSystem.DataVersion.Notice, kCup.UpdateSelfInfo,
            "{\"groupid\": 2, \"seasonid\": 5, \"round\": 1, \"stage\": 1, \"notice\": [\"go\"]}");
        Answer(strFile, SYSTeamBattleSystem.DataVersion.Winner, kCup.UpdateTeamInfo,
            "[{\"teamid\": 0, \"teamname\": \"red\", \"members\": \"" + nPlayer + " 77\"}, {\"teamid\": 2, \"teamname\": \"blue\", \"members\": \"88\"}]");
        Answer(strFile, SYSTeamBattleSystem.DataVersion.Member, () => kCup.UpdateMemberInfo(new List<int> { 88 }),
            "[{\"playerid\": 88, \"teamid\": 2, \"name\": \"guan\", \"csvids\": \"91001 91002\", \"challenges\": [{\"round\": 1, \"attack\": 2, \"defence\": 1, \"lose\": 0}]}]");
        Answer(strFile, SYSTeamBattleSystem.DataVersion.Records, () => kCup.UpdateRecordsInfo(1, 0, 2),
            "[{\"battleid\": \"b9\", \"attackname\": \"guan\", \"defencename\": \"zhang\", \"win\": 1}]");
        Answer(strFile, SYSTeamBattleSystem.DataVersion.MyBet, kCup.UpdateBetsInfo,
            "[{\"round\": 0, \"teamid\": 2, \"stage\": 0, \"price\": 3, \"reward\": 6, \"got\": 0}]");

        Assert.Equal(2, kCup.GetGroupID());
        Assert.True(kCup.CanGuess());
        Assert.Equal(new List<string> { "go" }, kCup.GetLeaveMessage());
        Assert.Equal(0, kCup.GetTeamByPID(nPlayer));
        Assert.Equal("blue", kCup.GetTeamName(2));
        // Round 1 pairs team 0 with team 2 (the other half of the block 0..3).
        Assert.Equal(2, kCup.GetTeamAndMemberRelation(2, nPlayer));
        Assert.Equal(new List<int> { 91001, 91002 }, kCup.GetMemberWarriors(88));
        Assert.True(kCup.HaveFight(1, 88));
        Assert.True(Assert.Single(kCup.GetRecord(1, 0, 2)).win);
        SYSTeamBattleSystem.OwnBet kBet = Assert.Single(kCup.GetOwnHistoryBets());
        Assert.Equal(2, kBet.teamid);

        // The bet's row on the personal bets screen claims its reward for the round.
        GameObject kRow = new GameObject("bet");
        kRow.SetActive(false);
        UIBetItem kItem = kRow.AddComponent<UIBetItem>();
        kItem.m_kButton = ClientWorld.Child(kRow, "button");
        kItem.m_kButton.AddComponent<BoxCollider>();
        kItem.m_kFilter = ClientWorld.Child(kRow, "filler").AddComponent<CP_LabelFiller>();
        kItem.m_kLabel = ClientWorld.Child(kRow, "label");
        kItem.m_kLabelGot = ClientWorld.Child(kRow, "got");
        kItem.m_kButtonBG = ClientWorld.Child(kRow, "bg");
        kRow.SetActive(true);
        kItem.Fill(kBet);
        Assert.True(kItem.m_kLabel.activeSelf);
        UICamera.Notify(kItem.m_kButton, "OnClick", null);
        Assert.Equal(new List<int> { 0 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_CUP_TEAM_GET_REWARD, 1)).intparam);
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, new GameEvent { eventtype = 68, intparam = { 0 } });
        Assert.True(kItem.m_kLabelGot.activeSelf);
        Assert.False(kItem.m_kLabel.activeSelf);
        File.Delete(strFile);
    }

    // One answer of the battle-record address, taken in once its data version moves on.
    static void Answer(string strFile, SYSTeamBattleSystem.DataVersion eVersion, Action rRequest, string strJson)
    {
        File.WriteAllText(strFile, strJson);
        int nVersion = Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(eVersion);
        rRequest();
        for (int i = 0; i < 300 && Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(eVersion) == nVersion; i++)
        {
            EngineHost.Frame();
            System.Threading.Thread.Sleep(5);
        }
        Assert.NotEqual(nVersion, Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(eVersion));
    }
}

/// <summary>
/// One row of a config table for SystemsWorld.Table: the columns given as index and value pairs,
/// the others 0.
/// </summary>
internal static class TableFile
{
    public static string Row(int nColumns, params object[] arrPairs)
    {
        string[] arrCells = new string[nColumns];
        for (int i = 0; i < nColumns; i++)
        {
            arrCells[i] = "0";
        }
        for (int i = 0; i + 1 < arrPairs.Length; i += 2)
        {
            arrCells[(int)arrPairs[i]] = arrPairs[i + 1].ToString();
        }
        return string.Join(",", arrCells);
    }
}

/// <summary>
/// The editor's part for one screen: every public widget field of a component that the prefab would
/// have set (objects, widgets, arrays of them) gets a child object carrying it; widget scripts of the
/// game get theirs in turn.
/// </summary>
internal static class Widgets
{
    public static void Fill(Component kOwner)
    {
        foreach (FieldInfo kField in kOwner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (kField.FieldType.IsArray && IsWidget(kField.FieldType.GetElementType()))
            {
                Array arrItems = (Array)kField.GetValue(kOwner) ?? Array.CreateInstance(kField.FieldType.GetElementType(), 5);
                for (int i = 0; i < arrItems.Length; i++)
                {
                    arrItems.SetValue(arrItems.GetValue(i) ?? Make(kOwner, kField.Name + i, kField.FieldType.GetElementType()), i);
                }
                kField.SetValue(kOwner, arrItems);
            }
            else if (IsWidget(kField.FieldType) && kField.GetValue(kOwner) == null)
            {
                kField.SetValue(kOwner, Make(kOwner, kField.Name, kField.FieldType));
            }
        }
    }

    static bool IsWidget(Type kType)
    {
        return kType == typeof(GameObject) || (typeof(Component).IsAssignableFrom(kType) && !kType.IsAbstract);
    }

    static object Make(Component kOwner, string strName, Type kType)
    {
        GameObject kChild = ClientWorld.Child(kOwner.gameObject, strName);
        if (kType == typeof(GameObject))
        {
            return kChild;
        }
        Component kWidget = kChild.AddComponent(kType);
        if (kType.Assembly == typeof(UIArena).Assembly)
        {
            Fill(kWidget);
        }
        return kWidget;
    }
}
