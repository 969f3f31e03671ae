// Tests of the city: the player walking to an NPC (the move reported, the trigger on the way
// fired), an area trigger changing the map, a talk with an NPC, a scene change through the transition
// scene with its fade, the other players in view as the server's view messages tell, and a player's
// details on request, and a story step's dialog opening by itself. The client and the server stand-in
// are BattleWorld's (BattleTests.cs); a city scene's objects are made as the editor's scene would hold
// them once the level has loaded.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using LuaInterface;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class CityTests : IDisposable
{
    public void Dispose()
    {
        BattleWorld.Stop();
    }

    // The first of the city's trigger points (map 3, in the layout of this build's region), where
    // the hero's walk ends.
    static readonly Vector3 ms_kTriggerPoint = new Vector3(27.4f, 3.7f, 95.2f);

    // The client in city map 3: the hero's avatar (row 0) and the NPCs of the table, the NPC
    // objects standing where the table puts them.
    static CityPlayer OpenCity()
    {
        BattleWorld.Start(() => SystemsWorld.Table<CSVCharList>("0,hero_prefab,c,d"), () => SystemsWorld.Table<CSVName>("1,Li,Bo,Mei"),
            () => SystemsWorld.Table<CSVNPC>("2,1,3," + ms_kTriggerPoint.x + ",0," + ms_kTriggerPoint.z + ",n,t,-1", "1,1,3,3,0,2,n,t,1"));
        BattleWorld.Prefab("hero_prefab", typeof(Animation));
        BattleWorld.Prefab("UI/UI_PlayerNameBar_Prefab", typeof(UIPlayerNameBarMgr));
        BattleWorld.Prefab("pickTerrainEffect_prefab");
        BattleWorld.Prefab("UI/UI_MAIN_Prefab");
        Game.Instance().LoadScene((ELevel)3, false);
        Assert.True(EngineHost.RunUntil(() => Application.loadedLevel == 3, 5));
        BuildCityScene();
        Assert.True(EngineHost.RunUntil(() => UnityEngine.Object.FindObjectOfType<CityPlayer>() != null, 5));
        EngineHost.RunFrames(2);
        return UnityEngine.Object.FindObjectOfType<CityPlayer>();
    }

    static City BuildCityScene()
    {
        foreach (CSVNPC.Item kItem in CSVNPC.Instance().m_kItems.Values)
        {
            GameObject kNpc = new GameObject(kItem.id == 1 ? "hanxiandi_prefab" : "zhangrang_prefab");
            kNpc.tag = "NPC";
            kNpc.transform.position = new Vector3(kItem.fX, kItem.fY, kItem.fZ);
            kNpc.AddComponent<CP_ConversationNpc>().m_nNpcId = kItem.id;
        }
        return new GameObject("City").AddComponent<City>();
    }

    static List<CSMove> Moves()
    {
        return BattleWorld.Server.ReceivedOf<CSMove>((int)sanguoprotocol.ProtocolType.CS_MOVE);
    }

    static float Distance(Vector3 kFrom, Vector3 kTo)
    {
        return CityHelper.GetHorizontalDistance(kFrom, kTo);
    }

    [Fact]
    public void HeroWalksToTheNpcReportingTheMoveAndFiresTheTriggerThere()
    {
        CityPlayer kHero = OpenCity();
        SCDataCards kCards = new SCDataCards();
        kCards.arrCollectFlag = new byte[16];
        kCards.arrCollectFlag[0] = 1;
        ClientWorld.Deliver(14, kCards);
        BattleWorld.Prefab("UI/UI_TUITU_Prefab");

        Vector3 kStart = kHero.transform.position;
        MessageHelper.Broadcast<CSVNPC.Item>(MessageName.MN_PlayerGoto, CSVNPC.Instance().GetItem(2));

        // Within 3 s of walking the move is reported: where the hero is, where it walks to.
        Assert.True(EngineHost.RunUntil(() => { Thread.Sleep(1); return Moves().Count > 0; }, 200));
        CSMove kMove = Moves()[0];
        Assert.Equal(3, kMove.mapid);
        Vector3 kDest = new Vector3(kMove.destposx, 0, kMove.destposz);
        Assert.InRange(Distance(kDest, ms_kTriggerPoint), 0.7f, 1.7f);
        Vector3 kReported = new Vector3(kMove.posx, 0, kMove.posz);
        Assert.True(Distance(kReported, kStart) > 5 && Distance(kReported, kDest) < Distance(kStart, kDest));
        Assert.Equal(FULLSCREENUI.UI_MAIN, UIManager.Instance().GetStackTopUIType());

        Assert.True(EngineHost.RunUntil(() => Distance(kHero.transform.position, kDest) < CityHelper.m_fValidDestinaionDistance, 1000));
        Assert.Equal(FULLSCREENUI.UI_TUITU, UIManager.Instance().GetStackTopUIType());
    }

    [Fact]
    public void AreaTriggerEnteredByTheHeroChangesTheMap()
    {
        CityPlayer kHero = OpenCity();
        GameObject kArea = new GameObject("gate");
        GameObject kGateFx = new GameObject("gateFx");
        kGateFx.SetActive(false);
        CP_AreaTrigger kTrigger = kArea.AddComponent<CP_AreaTrigger>();
        kTrigger.m_iChangeMapID = 4;
        kTrigger.m_kObjShow1 = kGateFx;
        Singleton<SYSRemotePlayerSystem>.Instance().GetPlayersInfo()[501] = new SYSRemotePlayerSystem.RemotePlayer();
        EngineHost.RunFrames(1);

        // As the physics reports the hero's collider entering the area.
        kArea.SendMessage("OnTriggerEnter", kHero.GetComponent<BoxCollider>());
        Assert.True(kGateFx.activeSelf);
        CSMove kMove = Assert.Single(BattleWorld.Requests<CSMove>(sanguoprotocol.ProtocolType.CS_MOVE, 1), m => m.mapid == 4);
        Assert.Equal(0f, kMove.posx);
        // The players seen on the old map are gone; robots fill the places again.
        Assert.False(Singleton<SYSRemotePlayerSystem>.Instance().GetPlayersInfo().ContainsKey(501));
        Assert.True(EngineHost.RunUntil(() => Game.Instance().GetCurScene() == (ELevel)4, 5));
        Assert.Equal(4, Application.loadedLevel);
        Assert.True(kHero == null);
    }

    [Fact]
    public void NpcTappedTalksOnceTheHeroIsNearIt()
    {
        CityPlayer kHero = OpenCity();
        List<object> kTalks = new List<object>();
        LuaTable kScript = new LuaTable();
        kScript["SetParam"] = new LuaFunction(a => { kTalks.Add(a[1]); return null; });
        BattleWorld.Prefab("UI/UI_CONVERSATION_Prefab", typeof(UIScript)).GetComponent<UIScript>().m_kScript = kScript;
        GameObject kNpc = CityHelper.GetNpcGo(1);

        // What a tap hitting the NPC does after its raycast: the talk waits for the hero to come
        // near the point tapped, and the hero walks to the NPC.
        typeof(CityPlayer).GetField("m_nCurConvNpcId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(kHero, 1);
        typeof(CityPlayer).GetField("m_kPickNpcPos", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(kHero, kNpc.transform.position);
        kHero.Goto(CSVNPC.Instance().GetItem(1));
        EngineHost.RunFrames(1);
        Assert.Empty(kTalks);

        Assert.True(EngineHost.RunUntil(() => kTalks.Count > 0, 100));
        Assert.True(Distance(kHero.transform.position, kNpc.transform.position) < CityHelper.m_fValidNpcInteractDistance);
        Assert.True(UIManager.Instance().IsUIOpen(FULLSCREENUI.UI_CONVERSATION));
        EngineHost.RunFrames(30);
        Assert.Equal(new List<object> { 1 }, kTalks);
    }

    [Fact]
    public void WalkToAnNpcOfThisMapGoesOnToThatNpcWhenTheMapIsEnteredAgain()
    {
        CityPlayer kHero = OpenCity();
        kHero.Goto(CSVNPC.Instance().GetItem(1));
        foreach (int nMap in new[] { 4, 3 })
        {
            Game.Instance().LoadScene((ELevel)nMap, false);
            Assert.True(EngineHost.RunUntil(() => Application.loadedLevel == nMap, 5));
            BuildCityScene();
            EngineHost.RunFrames(2);
        }
        kHero = UnityEngine.Object.FindObjectOfType<CityPlayer>();
        Assert.True(EngineHost.RunUntil(() => Distance(kHero.transform.position, CityHelper.GetNpcGo(1).transform.position) < CityHelper.m_fValidNpcInteractDistance, 200));
    }

    [Fact]
    public void SceneChangeFadesThroughTheTransitionSceneAndStartsTheNewScene()
    {
        OpenCity();
        Material kOld = FadingObject();
        EngineHost.RunFrames(1);

        Game.Instance().LoadScene((ELevel)4, true, false, 3);
        Assert.True(Game.Instance().IsLoadingScene());
        EngineHost.Frame();
        // The old scene darkens as it goes, then the transition scene stays for its loading steps.
        Assert.True(kOld.GetColor("_FadeColor").r < 1);
        Assert.Equal(LevelManager.LVL_ScenesTransition, Application.loadedLevel);
        Assert.True(EngineHost.RunUntil(() => Application.loadedLevel == 4, 10));
        Assert.True(Game.Instance().IsLoadingScene());

        Material kNew = FadingObject();
        City kCity = BuildCityScene();
        EngineHost.RunFrames(2);
        Assert.False(Game.Instance().IsLoadingScene());
        Assert.Equal((ELevel)4, Game.Instance().GetCurScene());
        // The new scene lights up from dark, and its hero stands at the entry from the city map 3.
        Color kColor = kNew.GetColor("_FadeColor");
        Assert.True(kColor.r > 0.35f && kColor.r < 1);
        Assert.True(EngineHost.RunUntil(() => kNew.GetColor("_FadeColor") == Color.white, 10));
        Assert.Equal(new Vector3(1.668088f, 0.5970812f, -16.43353f), kCity.GetPlayer().transform.position);
    }

    [Fact]
    public void StoryStepOpensItsDialogByItselfOnceInTheCity()
    {
        BattleWorld.Start(() => SystemsWorld.Table<CSVStory>("5,1,0,c,0,0,0,0,0,0,0,t,b,words"));
        BattleWorld.Prefab("UI/UI_MAIN_Prefab");
        BattleWorld.Prefab("UI/UI_DIALOG_Prefab");
        SCDataMyTasks kTasks = new SCDataMyTasks();
        kTasks.finishedtaskid = 4;
        ClientWorld.Deliver(20, kTasks);
        EngineHost.RunFrames(2);
        Assert.False(UIManager.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog));

        Game.Instance().LoadScene((ELevel)3, false);
        Assert.True(EngineHost.RunUntil(() => UIManager.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog), 5));
    }

    // A scene object drawn with the fading shader.
    static Material FadingObject()
    {
        GameObject kObj = new GameObject("house");
        Material kMaterial = new Material(Shader.Find("HR/Texture Fade Black"));
        kObj.AddComponent<MeshRenderer>().material = kMaterial;
        kObj.AddComponent<FadeBlackCtrl>();
        return kMaterial;
    }

    static RemotePlayerInfo Remote(uint uId, string strName)
    {
        RemotePlayerInfo kInfo = new RemotePlayerInfo();
        kInfo.playerid = uId;
        kInfo.playername = strName;
        kInfo.avatarid = 2;
        kInfo.zhanLevel = 4;
        return kInfo;
    }

    [Fact]
    public void ViewMessagesAddMoveAndRemoveRemotePlayersAndDetailsComeOnRequest()
    {
        BattleWorld.Start();
        SYSRemotePlayerSystem kSystem = Singleton<SYSRemotePlayerSystem>.Instance();
        int nRobots = kSystem.GetPlayersInfo().Count;
        SCViewPlayerAddList kAdd = new SCViewPlayerAddList();
        kAdd.changedlist.Add(Remote(501, "Lu"));
        kAdd.changedlist.Add(Remote(502, "Ma"));
        ClientWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_ADD, kAdd);
        SCViewPositionDiffData kMove = new SCViewPositionDiffData();
        kMove.playerid = 501;
        kMove.destposx = 3;
        kMove.destposz = -4;
        kMove.zhanLevel = 6;
        ClientWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_POSITION_DIFF, kMove);
        SCViewPlayerRemoveList kRemove = new SCViewPlayerRemoveList();
        kRemove.playerid.Add(502);
        ClientWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_REMOVE, kRemove);

        // As Game's Update does once a second.
        kSystem.Update();
        SYSRemotePlayerSystem.RemotePlayer kLu = kSystem.GetPlayersInfo()[501];
        Assert.False(kLu.bRobot);
        Assert.Equal("Lu", kLu.playername);
        Assert.Equal(new Vector3(3, 0, -4), kLu.position);
        Assert.Equal(6, kLu.zhanLevel);
        Assert.False(kSystem.GetPlayersInfo().ContainsKey(502));
        // The new player took a robot's place.
        Assert.Equal(nRobots, kSystem.GetPlayersInfo().Count);

        kSystem.ReqRemotePlayerDetailedInfo(501);
        GameEvent kReq = Assert.Single(BattleWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
        Assert.Equal(GameEventDef.GameEventTyp_ReqRemotePlayerDetailedInfo, kReq.eventtype);
        Assert.Equal(new List<int> { 501 }, kReq.intparam);
        SCRemotePlayerDetailedInfo kDetail = new SCRemotePlayerDetailedInfo();
        kDetail.iRemotePlayerID = 501;
        kDetail.strRemotePlayerName = "Lu";
        kDetail.iZhanValue = 12345;
        ClientWorld.Deliver(58, kDetail);
        Assert.Equal(12345, kSystem.GetRemotePlayerDetailedInfo(501).m_iZhanValue);
        Assert.Equal("Lu", kSystem.GetRemotePlayerDetailedInfo(501).m_strPlayerName);
    }

    [Fact]
    public void PlayersComingIntoViewInQuickSuccessionAllGetTheirFigures()
    {
        OpenCity();
        SYSRemotePlayerSystem kSystem = Singleton<SYSRemotePlayerSystem>.Instance();
        IDictionary<uint, RemoteCityPlayer> kFigures = (IDictionary<uint, RemoteCityPlayer>)typeof(City)
            .GetField("m_kCityPlayers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UnityEngine.Object.FindObjectOfType<City>());

        // Two players, then one more in each of the next two frames, while the city still makes
        // the first ones' figures one every 0.1 s.
        foreach (uint[] arrIds in new[] { new uint[] { 501, 502 }, new uint[] { 503 }, new uint[] { 504 } })
        {
            SCViewPlayerAddList kAdd = new SCViewPlayerAddList();
            foreach (uint uId in arrIds)
            {
                RemotePlayerInfo kInfo = Remote(uId, "P" + uId);
                kInfo.avatarid = 0;
                kAdd.changedlist.Add(kInfo);
            }
            ClientWorld.Deliver((int)MessageDispatcher.CSMsgs.CS_VIEW_ADD, kAdd);
            kSystem.Update();
            EngineHost.Frame();
        }

        Assert.True(EngineHost.RunUntil(() => Array.TrueForAll(new uint[] { 501, 502, 503, 504 }, kFigures.ContainsKey), 300));
    }
}
