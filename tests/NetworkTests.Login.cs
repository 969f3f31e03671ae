// Tests of the client against the game server stand-in (stubs/GameServer, in-process on 127.0.0.1
// and a free port, replies from tests/data/network), through PlayerData, the systems and Game: login,
// the city entered after it, a dropped connection with its reconnect screen, and the settings across
// a restart.
using System;
using System.IO;
using System.Threading;
using sanguoprotocol;
using UnityEngine;
using Xunit;
using Path = System.IO.Path;

public partial class NetworkTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temp folder, made unique by a fresh GUID, so persistent
    /// files written by one test never reach another; Dispose deletes it recursively.
    /// </summary>
    readonly string m_strDir = Path.Combine(Path.GetTempPath(), "network-tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The server of the running test: StartClient sets it, the reconnect test replaces it with a
    /// new one on the same port, and Dispose stops whichever is current.
    /// </summary>
    GameServer m_kServer;

    /// <summary>
    /// xUnit calls Dispose after each test; the null checks let it run for tests that never started
    /// a server, such as SettingsSurviveARestart, before the engine is reset and the folder
    /// removed.
    /// </summary>
    public void Dispose()
    {
        if (m_kServer != null)
            m_kServer.Stop();
        if (Game.Instance() != null)
            Game.Instance().Disconnect();
        EngineHost.Reset();
        if (Directory.Exists(m_strDir))
            Directory.Delete(m_strDir, true);
    }

    /// <summary>
    /// Walks up from the test binary folder until one holds Resources/make_tables.py; if no
    /// ancestor does, GetDirectoryName ends at null and Path.Combine throws.
    /// </summary>
    static string RepoResources()
    {
        string strDir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "Resources", "make_tables.py")))
            strDir = Path.GetDirectoryName(strDir);
        return Path.Combine(strDir, "Resources");
    }

    // The client started on the shipped data, pointed at a stand-in server answering from the reply file.
    void StartClient(string strReplies)
    {
        // Runs before anything else so the instances kept from an earlier test are dropped and
        // this client starts empty.
        ResetClient();
        m_kServer = new GameServer(Path.Combine(AppContext.BaseDirectory, "data", "network", strReplies));
        // Started on port 0; the port actually bound is read back from Port for the server setting
        // below.
        m_kServer.Start(0);
        EngineHost.Setup(RepoResources(), Path.Combine(m_strDir, "persistent"));
        // Cleared first so "server" is the only setting the client sees on this start.
        EngineHost.Settings.Clear();
        EngineHost.Settings["server"] = "127.0.0.1:" + m_kServer.Port;
        new GameObject("Game").AddComponent<Game>();
        // Initialization spans frames, so up to 100 frames are run until IsInitialized turns true.
        Assert.True(EngineHost.RunUntil(() => Game.Instance().IsInitialized, 100));
        // The SDK data is marked signed in directly, so the login below starts from a signed-in
        // state.
        Singleton<SdkInterface>.Instance().Data.IsSdkLogined = true;
    }

    // Frames run while the server's replies come in.
    static bool Await(Func<bool> kCond)
    {
        // At most 500 rounds of one frame plus a 10 ms sleep, about five seconds of waiting,
        // before it gives up and returns false; the condition is checked right after each frame so
        // replies handled in that frame count.
        for (int i = 0; i < 500; i++)
        {
            EngineHost.Frame();
            if (kCond())
                return true;
            Thread.Sleep(10);
        }
        return false;
    }

    [Fact]
    public void LoginFillsPlayerDataAndSendsClientInfo()
    {
        StartClient("login.json");
        Assert.True(SYSLogin.Instance().Login(0));
        // Both conditions are needed: the player data being complete does not by itself show that
        // the client info message was already sent.
        Assert.True(Await(() => PlayerData.Instance().PlayerdataInitFinish() && m_kServer.ReceivedOf<ClientInfo>((int)ProtocolType.CS_CLIENT_INFO).Count > 0));

        // Assert.Single also proves the login was sent exactly once.
        NCSLogin kLogin = Assert.Single(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));
        Assert.Equal(1, kLogin.serverid);
        NEnterGame kEnter = Assert.Single(m_kServer.ReceivedOf<NEnterGame>((int)ProtocolType.N_ENTER_GAME));
        Assert.Equal(5, kEnter.uid);
        Assert.Equal(77, kEnter.playerid);
        // LoginType is 0 on a first login; the reconnect test expects 1 for the login from the
        // reconnect screen.
        Assert.Equal(0, (int)LitJson.JsonMapper.ToObject(kEnter.jsonParam)["LoginType"]);
        Assert.Equal(5, Game.Instance().m_iUID);
        // The uid from the reply is kept in ConfigSystem too, which SettingsSurviveARestart shows
        // is kept across a restart.
        Assert.Equal(5, ConfigSystem.Instance().GetInt(ConfigSystem.ConfigType.Accout_UID));
        Assert.Equal("mac-5", ConfigSystem.Instance().GetString(ConfigSystem.ConfigType.Account_MacID));

        Assert.Equal("lord", PlayerData.Instance().GetPlayerName());
        Assert.Equal(77u, PlayerData.Instance().GetPlayerID());
        Assert.Equal(3, PlayerData.Instance().GetLevelOpenedValue(2));
        Assert.Equal(300, SYSInfoSystem.Instance().GetMoney());
        // Dirty flags count the updates of each data slot: the user slot once, the card slot
        // twice, and the shop slot, which the reply never fills, stays at 0.
        Assert.Equal(1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_User));
        // The card slot's own callback counts once more.
        Assert.Equal(2, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Card));
        Assert.Equal(0, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Shop));
    }

    [Fact]
    public void LoginWithACharacterEntersTheCityWithItsMainScreen()
    {
        StartClient("login.json");
        // A bare object is enough as the main screen prefab; the test only checks that UI_MAIN is
        // opened.
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        Assert.True(SYSLogin.Instance().Login(0));

        // No city map kept yet: the first one, once the player's data is complete.
        Assert.True(Await(() => Game.Instance().GetCurScene() == (ELevel)2 && !Game.Instance().IsLoadingScene()));
        // The engine's loaded level must match the scene the game reports.
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(UIManager.Instance().IsUIOpen(FULLSCREENUI.UI_MAIN));
        // A later user update calls the login callback again and keeps the player in the city.
        ClientWorld.Deliver(9, PlayerData.Instance().GetDataObject<SCDataUser>(DataTypeIndex.DTI_User));
        EngineHost.RunFrames(2);
        Assert.False(Game.Instance().IsLoadingScene());
    }

    [Fact]
    public void LoginReplyWithNoUidStopsThere()
    {
        StartClient("login_uid0.json");
        Assert.True(SYSLogin.Instance().Login(0));
        // The game event after the reply shows the reply has been handled.
        Assert.True(Await(() => PlayerData.Instance().m_iRepeatBattleCount == 3));
        Assert.Equal(2, PlayerData.Instance().m_iRepeatBattleBuyNum);
        // The sleep and two extra frames give any later reply time to arrive and be handled, so
        // the negative asserts below are not passing merely because nothing was processed yet.
        Thread.Sleep(100);
        EngineHost.RunFrames(2);

        Assert.Single(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));
        // No enter-game message follows a login reply with uid 0, so uid, stored uid and player
        // data all stay at their empty values.
        Assert.Empty(m_kServer.ReceivedOf<NEnterGame>((int)ProtocolType.N_ENTER_GAME));
        Assert.Equal(0, Game.Instance().m_iUID);
        Assert.False(PlayerData.Instance().PlayerdataInitFinish());
        Assert.Equal(0, ConfigSystem.Instance().GetInt(ConfigSystem.ConfigType.Accout_UID));
    }

    [Fact]
    public void DroppedConnectionDisconnectsWithNotice()
    {
        StartClient("drop.json");
        Assert.True(SYSLogin.Instance().Login(0));
        // The connection is already up when Login returns true, before any frame runs.
        Assert.True(Game.Instance().GetNetMsgSender().IsConnected);
        // A null Stream marks the sender as having dropped its connection once the server closed
        // it.
        Assert.True(Await(() => Game.Instance().GetNetMsgSender().Stream == null));

        Assert.Single(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));
        Assert.False(Game.Instance().GetNetMsgSender().IsConnected);
        Assert.Contains(ConstString.UI_DISCONNECTION_Text, SYSInfoSystem.Instance().m_kUIMessageNotices);
        // Once disconnected, Send refuses to send and returns false.
        Assert.False(Game.Instance().GetNetMsgSender().Send(new GameEvent(), SYSEventSystem.GAME_EVENT_MSG));
    }

    [Fact]
    public void DroppedConnectionShowsTheReconnectScreenWhoseLoginClosesIt()
    {
        StartClient("login.json");
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        // The disconnection prefab is a real DisconnectLevel, so its connect button can be clicked
        // below.
        EngineHost.RegisterPrefab("UI/UI_DISCONNECTION_Prefab", SystemsWorld.Build<DisconnectLevel>().gameObject);
        Assert.True(SYSLogin.Instance().Login(0));
        Assert.True(Await(() => Game.Instance().GetCurScene() == (ELevel)2 && !Game.Instance().IsLoadingScene()));

        // The server goes down in the city, and is up again on its port.
        int nPort = m_kServer.Port;
        m_kServer.Stop();
        Assert.True(Await(() => UnityEngine.Object.FindObjectOfType<DisconnectLevel>() != null));
        DisconnectLevel kScreen = UnityEngine.Object.FindObjectOfType<DisconnectLevel>();
        // One more frame runs with the screen in place before the server is back.
        EngineHost.Frame();
        m_kServer = new GameServer(Path.Combine(AppContext.BaseDirectory, "data", "network", "login.json"));
        m_kServer.Start(nPort);

        // The screen's button logs in again, and the login closes the screen in the city.
        UICamera.Notify(kScreen.m_kConnectBtn, "OnClick", null);
        // A destroyed Unity object compares equal to null, so this waits until the screen is
        // destroyed.
        Assert.True(Await(() => kScreen == null));
        NEnterGame kEnter = Assert.Single(m_kServer.ReceivedOf<NEnterGame>((int)ProtocolType.N_ENTER_GAME));
        Assert.Equal(1, (int)LitJson.JsonMapper.ToObject(kEnter.jsonParam)["LoginType"]);
        Assert.Equal((ELevel)2, Game.Instance().GetCurScene());
    }

    [Fact]
    public void SettingsSurviveARestart()
    {
        // The resources folder here is the empty temp folder; only the settings under the
        // persistent folder matter for this test.
        ResetClient();
        Directory.CreateDirectory(Path.Combine(m_strDir, "persistent"));
        EngineHost.Setup(m_strDir, Path.Combine(m_strDir, "persistent"));
        // With nothing stored yet, the default passed in (true) is returned.
        Assert.True(ConfigSystem.Instance().GetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, true));
        ConfigSystem.Instance().SetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, false);
        ConfigSystem.Instance().SetInt(ConfigSystem.ConfigType.Effect_Quality, 2);
        ConfigSystem.Instance().SetString(ConfigSystem.ConfigType.Account_MacID, "mac-9");

        // The second reset stands for the restart: every kept instance is dropped and only the
        // persistent folder carries over.
        ResetClient();
        EngineHost.Setup(RepoResources(), Path.Combine(m_strDir, "persistent"));
        new GameObject("Game").AddComponent<Game>();
        // A single frame after adding Game is all that runs before the volume is checked.
        EngineHost.Frame();
        // The sound stays off from the start, before the settings screen is opened.
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(ConfigSystem.Instance().GetBool(ConfigSystem.ConfigType.Effect_SoundSwitch, true));
        Assert.Equal(2, ConfigSystem.Instance().GetInt(ConfigSystem.ConfigType.Effect_Quality));
        Assert.Equal("mac-9", ConfigSystem.Instance().GetString(ConfigSystem.ConfigType.Account_MacID));
        // The uid was never set in this test, so it reads as 0.
        Assert.Equal(0, ConfigSystem.Instance().GetInt(ConfigSystem.ConfigType.Accout_UID));
    }
}
