// Tests of the splash, the platform SDK through its stand-ins, the sign-in at the account
// server stand-in, the resource update, the login screen and server list, character creation and
// local push, each from the Player's start on the shipped data. Screens are built here (the editor's
// part) and registered as their prefabs; the update lists, push data and server replies are written
// to fresh temp folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using com.adjust.sdk;
using sanguoprotocol;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Path = System.IO.Path;

public class SdkTests : IDisposable
{
    /// <summary>
    /// A fresh GUID folder per test instance; the constructor creates it and Dispose deletes it.
    /// </summary>
    readonly string m_strDir = Path.Combine(Path.GetTempPath(), "sdk-tests-" + Guid.NewGuid().ToString("N"));
    GameServer m_kServer;
    AuthServer m_kAuth;
    /// <summary>
    /// The HTTP listener is kept in a field so Dispose can close it, which also ends its serving
    /// thread.
    /// </summary>
    HttpListener m_kHttp;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with all kept instances
    /// dropped and an empty folder.
    /// </summary>
    public SdkTests()
    {
        NetworkTests.ResetClient();
        Directory.CreateDirectory(m_strDir);
    }

    public void Dispose()
    {
        EngineHost.Reset();
        // Settings are cleared as well, so the settings of this test's start don't reach the next
        // test.
        EngineHost.Settings.Clear();
        if (m_kServer != null) m_kServer.Stop();
        if (m_kAuth != null) m_kAuth.Stop();
        if (m_kHttp != null) m_kHttp.Close();
        Directory.Delete(m_strDir, true);
    }

    static string RepoResources()
    {
        string strDir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "Resources", "make_tables.py")))
            strDir = Path.GetDirectoryName(strDir);
        return Path.Combine(strDir, "Resources");
    }

    // The Player's start for one frame (the client initialises in it); returns its log.
    string StartPlayer(string strData, params string[] arrSettings)
    {
        // The data folder comes first, then the persistent folder under the temp folder and one
        // frame; extra settings such as "--server" follow.
        List<string> kArgs = new List<string> { strData, "--persistent", Path.Combine(m_strDir, "persistent"), "--frames", "1" };
        kArgs.AddRange(arrSettings);
        // Console output is captured for the returned log and restored in finally, even when Main
        // throws.
        TextWriter kOut = Console.Out;
        StringWriter kLog = new StringWriter();
        Console.SetOut(kLog);
        try { PlayerMain.Main(kArgs.ToArray()); }
        finally { Console.SetOut(kOut); }
        return kLog.ToString();
    }

    string StartServer(string strReplies)
    {
        // Every call writes the same replies.json, so a later call replaces the replies of an
        // earlier one.
        string strFile = Path.Combine(m_strDir, "replies.json");
        File.WriteAllText(strFile, strReplies);
        m_kServer = new GameServer(strFile);
        m_kServer.Start(0);
        return "127.0.0.1:" + m_kServer.Port;
    }

    // The account server stand-in's address.
    string StartAuth()
    {
        m_kAuth = new AuthServer();
        m_kAuth.Start(0);
        return "http://127.0.0.1:" + m_kAuth.Port + "/inherit.php";
    }

    // An http address on 127.0.0.1 answering each request's query with kAnswer(query) (null: not found).
    string StartHttp(Func<string, string> kAnswer)
    {
        // A listener on port 0 gets a free port from the system; it is stopped at once so
        // HttpListener can bind that port.
        System.Net.Sockets.TcpListener kFree = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        kFree.Start();
        int iPort = ((IPEndPoint)kFree.LocalEndpoint).Port;
        kFree.Stop();
        m_kHttp = new HttpListener();
        m_kHttp.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
        m_kHttp.Start();
        // The thread works on this local copy, so it keeps serving the listener it was started
        // with.
        HttpListener kHttp = m_kHttp;
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    // GetContext blocks; once Dispose closes the listener it throws, the catch
                    // ends the loop, and IsBackground keeps the thread from holding the process
                    // open.
                    HttpListenerContext kContext = kHttp.GetContext();
                    string strAnswer = kAnswer(kContext.Request.Url.Query);
                    // A null answer gives status 404 with an empty body.
                    if (strAnswer == null) kContext.Response.StatusCode = 404;
                    byte[] arrBody = Encoding.UTF8.GetBytes(strAnswer ?? "");
                    kContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                    kContext.Response.Close();
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();
        // Any path under the prefix is answered; push.php only gives the address its file name.
        return "http://127.0.0.1:" + iPort + "/push.php";
    }

    // The editor's part for a screen: the component on an object, each public object or widget field
    // a child carrying that widget (an object gets a label), a screen component it holds built the
    // same way, and a field typed as an enclosing screen pointed at that screen. Built inactive, so
    // Awake runs once the fields are set.
    static T Build<T>(Transform kParent, params Component[] arrOwners) where T : Component
    {
        // The holder is inactive, so components added under it don't run Awake until every field
        // has been filled and the holder is activated.
        GameObject kHolder = new GameObject("holder");
        kHolder.SetActive(false);
        T kScreen = (T)Build(typeof(T), kHolder.transform, new List<Component>(arrOwners));
        kHolder.SetActive(true);
        // The screen is moved out before the holder is destroyed, so it survives; a null parent
        // leaves it at the root.
        kScreen.transform.parent = kParent;
        Object.DestroyImmediate(kHolder);
        return kScreen;
    }

    /// <summary>
    /// kOwners holds the screens still being built, from the outermost one in; Part uses it to
    /// point fields at an enclosing screen.
    /// </summary>
    static Component Build(Type kType, Transform kParent, List<Component> kOwners)
    {
        GameObject kObj = new GameObject(kType.Name);
        kObj.transform.parent = kParent;
        Component kScreen = kObj.AddComponent(kType);
        kOwners.Add(kScreen);
        foreach (FieldInfo kField in kType.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // An array field is filled with parts of its element type.
            Type kFieldType = kField.FieldType.IsArray ? kField.FieldType.GetElementType() : kField.FieldType;
            // Fields that are neither GameObject nor a Component type, such as strings or numbers,
            // are left at their defaults.
            if (kFieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(kFieldType)) continue;
            if (!kField.FieldType.IsArray)
            {
                kField.SetValue(kScreen, Part(kFieldType, kField.Name, kObj.transform, kOwners));
                continue;
            }
            // Arrays always get six parts, named after the field plus the index, so the first part
            // of "m_kItems" is "m_kItems0".
            Array kParts = Array.CreateInstance(kFieldType, 6);
            for (int i = 0; i < kParts.Length; i++) kParts.SetValue(Part(kFieldType, kField.Name + i, kObj.transform, kOwners), i);
            kField.SetValue(kScreen, kParts);
        }
        // Removed once built, so fields built later outside this screen don't resolve to it.
        kOwners.Remove(kScreen);
        return kScreen;
    }

    static object Part(Type kType, string strName, Transform kParent, List<Component> kOwners)
    {
        // A field whose type any screen under construction matches, including a base type, gets
        // that screen instead of a new part.
        Component kOwner = kOwners.Find(o => kType.IsInstanceOfType(o));
        if (kOwner != null) return kOwner;
        GameObject kObj = new GameObject(strName);
        kObj.transform.parent = kParent;
        // A plain object field gets a child carrying a UILabel.
        if (kType == typeof(GameObject))
        {
            kObj.AddComponent<UILabel>();
            return kObj;
        }
        // Component types from the game's own assembly are screens: the placeholder child is
        // discarded and the type is built recursively with its own fields.
        if (kType.Assembly == typeof(Game).Assembly)
        {
            Object.DestroyImmediate(kObj);
            return Build(kType, kParent, kOwners);
        }
        // Any other component type, such as a widget, is added to the new child.
        return kObj.AddComponent(kType);
    }

    // Frames until the condition holds, giving the network a moment between frames.
    static bool Wait(Func<bool> kCondition)
    {
        // Up to 2500 frames with a 2 ms sleep before each condition check, so at least five
        // seconds before it returns false.
        return EngineHost.RunUntil(() => { Thread.Sleep(2); return kCondition(); }, 2500);
    }

    static void Click(GameObject kButton)
    {
        // A click is sent the way UICamera notifies a button's OnClick handlers.
        UICamera.Notify(kButton, "OnClick", null);
    }

    // A copy of the shipped data that a test may change.
    string CopyData()
    {
        string strData = Path.Combine(m_strDir, "data");
        // Only .bytes files are copied, each at the same relative path under the new data folder;
        // File.Copy throws if the copy already exists, so this runs once per test.
        foreach (string strFile in Directory.GetFiles(RepoResources(), "*.bytes", SearchOption.AllDirectories))
        {
            string strCopy = Path.Combine(strData, Path.GetRelativePath(RepoResources(), strFile));
            Directory.CreateDirectory(Path.GetDirectoryName(strCopy));
            File.Copy(strFile, strCopy);
        }
        return strData;
    }

    static void WriteScrambled(string strFile, params string[] arrLines)
    {
        // The lines are joined with "\n" plus a final newline, and each UTF-16 character is XORed
        // with 0xFF; 'a' (0x61) becomes U+009E, which UTF-8 writes as the two bytes C2 9E.
        char[] arrChars = (string.Join("\n", arrLines) + "\n").ToCharArray();
        for (int i = 0; i < arrChars.Length; i++)
            arrChars[i] = (char)(arrChars[i] ^ 0xFF);
        File.WriteAllBytes(strFile, Encoding.UTF8.GetBytes(new string(arrChars)));
    }

    [Fact]
    public void SplashIsSizedForTheScreenThenAsksForTheLoginScreen()
    {
        EngineHost.RegisterPrefab("UI/UI_LOGIN_Prefab", new GameObject("Login"));
        StartPlayer(RepoResources());
        // Read after the one-frame start, then one more frame lets the splash size itself.
        GameSequent kSequent = Object.FindObjectOfType<GameSequent>();
        EngineHost.Frame();

        // The channel (CR_Japanese on the Japanese store) keeps the splash's own scale (1) and then
        // covers the 960x640 screen: the larger of 960/1 and 640/1. Its built-in image is 1x1.
        Assert.Equal(new Vector3(960f, 960f, 1f), kSequent.Splash.transform.localScale);
        Assert.Equal(1, kSequent.Splash.mainTexture.width);
        Assert.Null(GameObject.Find("Login(Clone)"));
        // The login screen appears only later, within 70 frames, and not before two seconds of
        // game time have passed.
        Assert.True(EngineHost.RunUntil(() => GameObject.Find("Login(Clone)") != null, 70));
        Assert.True(Time.time >= 2f);
        // By then the splash root has been hidden.
        Assert.False(kSequent.SplashRoot.activeSelf);
    }

    [Fact]
    public void SdkSignsInAndOutTracksEventsAndAPurchaseStaysUnpaid()
    {
        // The confirm box is built and registered so the age question in OrderGoods has a screen
        // to open.
        UIMessageBoxConfirm kBox = Build<UIMessageBoxConfirm>(null);
        EngineHost.RegisterPrefab("UI/UI_MessageBox_Confirm_Prefab", kBox.gameObject);
        StartPlayer(RepoResources());
        SdkInterface kSdk = Singleton<SdkInterface>.Instance();
        Assert.True(kSdk.Data.IsSdkInited);
        Assert.Contains("com.lorrerel.sdk.SdkWrapper.SdkInit()", EngineHost.JavaCalls);
        Assert.False(kSdk.IsLogined());

        // Result code 0 with a nested data string holding uid "u7" and session id "s7", the form
        // the SDK callback parses.
        new SdkCallback().OnSdkLoginResult("{\"code\":0,\"data\":\"{\\\"uid\\\":\\\"u7\\\",\\\"sid\\\":\\\"s7\\\"}\"}");
        Assert.True(kSdk.IsLogined());
        Assert.Equal("s7", kSdk.Data.SdkSessionId);

        kSdk.CallSdkMethod(SdkExtensionMethod.TrackUserGacha);
        // The gacha tracking call adds one event, whose token is the last one recorded.
        Assert.Equal("ADJUST_EVENT_TOKEN_USER_GACHA", Adjust.instance.trackedEvents[Adjust.instance.trackedEvents.Count - 1].eventToken);

        // A purchase asks the player's age first and orders nothing; once confirmed, the platform
        // is asked and answers unpaid.
        Assert.False(kSdk.OrderGoods("o1", 120, "g1", 1, "gold", "7"));
        Assert.DoesNotContain(EngineHost.JavaCalls, c => c.Contains("SdkOrderGoods"));
        EngineHost.Frame();
        // Confirming the age question is what lets the next OrderGoods reach the platform.
        Click(Object.FindObjectOfType<UIMessageBoxConfirm>().m_confirmBtn);
        // The second call does reach the platform but still returns false, as the platform answers
        // unpaid.
        Assert.False(kSdk.OrderGoods("o1", 120, "g1", 1, "gold", "7"));
        Assert.Contains("com.lorrerel.sdk.SdkWrapper.SdkOrderGoods(o1, 120, g1, 1, gold, 7)", EngineHost.JavaCalls);

        // Logout clears the sign-in state and the uid and calls the platform's logout.
        Assert.True(kSdk.Logout());
        Assert.False(kSdk.IsLogined());
        Assert.Equal(string.Empty, kSdk.Data.SdkUId);
        Assert.Contains("com.lorrerel.sdk.SdkWrapper.SdkLogout()", EngineHost.JavaCalls);
    }

    // An update folder with its three lists (package lines name|version|md5|size|priority|date) and
    // each package file named after the package with ".uab", holding a table in its scrambled form.
    string WriteUpdate(string strCritical, string strEssential, params string[] arrPackages)
    {
        // All files go under one update folder; another call in the same test writes into the same
        // folder.
        string strUpdate = Path.Combine(m_strDir, "update");
        Directory.CreateDirectory(Path.Combine(strUpdate, "Critical"));
        Directory.CreateDirectory(Path.Combine(strUpdate, "CSV"));
        File.WriteAllText(Path.Combine(strUpdate, "U.lst"), strCritical);
        File.WriteAllText(Path.Combine(strUpdate, "Uab.lst"), strEssential);
        // The third list is always empty, so nothing is deferred in these tests.
        File.WriteAllText(Path.Combine(strUpdate, "Uab2.lst"), "");
        string strHeader = "id,nServerIndex,nCupTeamGroupID,strName";
        foreach (string strPackage in arrPackages)
            WriteScrambled(Path.Combine(strUpdate, strPackage + ".uab"), strHeader, strHeader, strHeader, "1,1,1," + strPackage);
        // A file URI ending in "/" so the client can append list and package names.
        return new Uri(strUpdate).AbsoluteUri + "/";
    }

    [Fact]
    public void ResourceUpdateComparesTheServerListsWithTheLocalOnesAndDownloadsTheNewPackages()
    {
        string strLocal = Path.Combine(m_strDir, "persistent", UabManager.UABS_FOLDER_NAME);
        Directory.CreateDirectory(strLocal);
        // Local lines carry two fields more than the server's; "unfinished" has the same version
        // as on the server but ends with 0, unlike the others.
        File.WriteAllText(Path.Combine(strLocal, "U.lst"), "Critical/same|2|m1|10|1|d|s|1\nCritical/newer|2|m2|20|1|d|s|1\nCritical/unfinished|1|m3|40|1|d|s|0\n");
        // Against the local list: "same" keeps version 2, "newer" goes from 2 to 3, "unfinished"
        // keeps version 1; the Essential list holds one package of size 1a.
        string strUpdate = WriteUpdate("Critical/same|2|m1|10|1|d\nCritical/newer|3|m2|20|1|d\nCritical/unfinished|1|m3|40|1|d\n",
            "CSV/tables|1|m4|1a|2|d\n", "Critical/newer", "Critical/unfinished", "CSV/tables");

        string strData = CopyData();
        // A small strings table replaces the shipped one so the progress descriptions are known
        // text.
        WriteScrambled(Path.Combine(strData, "Critical", "UTF8Strings.bytes"), "id,key,text", "id,key,text", "id,key,text", "1,InitializationDescUpdatingUabList,Updating lists", "2,InitializationDescUpdatingUab,Updating {0}/{1}");

        StartPlayer(strData, "--update", strUpdate);
        List<float> kProgress = new List<float>();
        List<float> kPackageProgress = new List<float>();
        List<string> kDesc = new List<string>();
        Assert.True(Wait(() =>
        {
            kProgress.Add(Game.Instance().InitializationPercentage);
            kPackageProgress.Add(Game.Instance().InitializationDescPercentage);
            kDesc.Add(Game.Instance().InitializationDesc);
            return Game.Instance().IsInitialized;
        }));
        // Progress values are recorded every frame, so these only prove the values were passed
        // through, not when.
        Assert.Contains(1 / 3f, kProgress);
        Assert.Contains(2 / 3f, kProgress);
        // the Critical list's unchanged package counts first, then each new one as it is downloaded
        Assert.Contains(1 / 3f, kPackageProgress);
        Assert.Contains(2 / 3f, kPackageProgress);
        Assert.Contains("Updating lists", kDesc);
        Assert.Contains("Updating 1/1", kDesc);

        UabManager kUab = Singleton<UabManager>.Instance();
        // Sizes are read as hex: "newer" (0x20) plus "unfinished" (0x40) gives 0x60, so only the
        // unchanged "same" (0x10) is left out; Essential's "1a" is 0x1a.
        Assert.Equal(0x60L, kUab.GetNewUabTotalSize(UabInfoListType.Critical));
        Assert.Equal(0x1aL, kUab.GetNewUabTotalSize(UabInfoListType.Essential));
        Assert.Equal(0L, kUab.GetNewUabTotalSize(UabInfoListType.Deferred));
        Assert.Equal("Critical/same", kUab.GetCachedUabsPath("same"));
        Assert.Equal("Critical/newer", kUab.GetCachedUabsPath("newer"));
        // A downloaded package is cached as its name plus "." and its version.
        Assert.True(File.Exists(Path.Combine(strLocal, "Critical", "newer.3")));
        Assert.True(File.Exists(Path.Combine(strLocal, "CSV", "tables.1")));
        // The local Essential list keeps the server's line with two fields appended, an empty one
        // and 1.
        Assert.Contains("CSV/tables|1|m4|1a|2|d||1", File.ReadAllText(Path.Combine(strLocal, "Uab.lst")));
    }

    [Fact]
    public void PackageThatFailsToDownloadStopsTheStartWithTheFailure()
    {
        // The Essential list names a package whose file is never written, so its download fails.
        string strUpdate = WriteUpdate("", "CSV/missing|1|m|10|1|d\n");
        string strData = CopyData();
        WriteScrambled(Path.Combine(strData, "Critical", "UTF8Strings.bytes"), "id,key,text", "id,key,text", "id,key,text", "1,InitializationDescUpdateUabFailed,Failed at {0}/{1}");

        StartPlayer(strData, "--update", strUpdate);
        // Standard error is captured only while waiting, and restored in finally.
        TextWriter kError = Console.Error;
        StringWriter kLog = new StringWriter();
        Console.SetError(kLog);
        try { Assert.True(Wait(() => Game.Instance().InitializationDesc == "Failed at 1/1")); }
        finally { Console.SetError(kError); }
        Assert.Contains("Error: Failed to download CSV/missing.uab!", kLog.ToString());
        // Ten more frames show the start stays stopped rather than going on.
        EngineHost.RunFrames(10);
        Assert.False(Game.Instance().IsInitialized);
    }

    [Fact]
    public void ConfigTableInADownloadedPackageIsTheOneTheClientLoads()
    {
        string strData = CopyData();
        StartPlayer(strData, "--update", WriteUpdate("", "CSV/CSVServerList|1|m|10|1|d\n", "CSV/CSVServerList"));
        Assert.True(Wait(() => Game.Instance().IsInitialized));
        // The row's name is the package name WriteUpdate wrote, not the shipped table's.
        Assert.Equal("CSV/CSVServerList", CSVServerList.Instance().GetItem(1).strName);

        // the next start without an update address loads it from the package cached before
        NetworkTests.ResetClient();
        StartPlayer(strData);
        Assert.True(Wait(() => Game.Instance().IsInitialized));
        Assert.Equal("CSV/CSVServerList", CSVServerList.Instance().GetItem(1).strName);
    }

    // The login screen (its server list, and 42 in the debug panel's uid input) and the wait screen
    // its login shows.
    static void RegisterLoginScreen()
    {
        UILoginReciever kLogin = Build<UILoginReciever>(null);
        // The server list screen was built as part of the login screen; its grid and item
        // templates are filled in here.
        UIServerList kList = kLogin.m_kServerSelect;
        kList.m_kServerGrid.AddComponent<UIGrid>();
        // The list is passed as owner, so the items' fields typed as the list point back at it.
        kList.m_kServerItem = Build<UIServerItem>(kList.transform, kList).gameObject;
        kList.m_kAreaItem = Build<UIServerAreaItem>(kList.transform, kList).gameObject;
        // An "input" child with an "inputValue" label under the debug panel holds "42", the uid
        // the login test expects in the sent login.
        GameObject kInput = new GameObject("input");
        kInput.transform.parent = kLogin.m_kPanelDebug.transform;
        GameObject kValue = new GameObject("inputValue");
        kValue.transform.parent = kInput.transform;
        kValue.AddComponent<UILabel>().text = "42";
        EngineHost.RegisterPrefab("UI/UI_LOGIN_Prefab", kLogin.gameObject);
        EngineHost.RegisterPrefab("UI/UI_BAFFLE_Prefab", Build<UIBaffle>(null).gameObject);
        // the screen's fields asked the SDK; it is made again from the start's settings
        typeof(Singleton<SdkInterface>).GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    [Fact]
    public void LoginScreenLogsInToTheChosenServerUnlessItIsInMaintenance()
    {
        // The shipped data with three servers; the channel's server list puts server 3 in maintenance.
        string strData = CopyData();
        string strHeader = "id,nServerIndex,nCupTeamGroupID,strName";
        // Three servers, all in group 1, with indexes 1 to 3.
        WriteScrambled(Path.Combine(strData, "CSV", "CSVServerList.bytes"), strHeader, strHeader, strHeader, "1,1,1,North", "2,2,1,South", "3,3,1,East");
        string strServerList = Path.Combine(m_strDir, "servers.json");
        File.WriteAllText(strServerList, "{\"default\":\"1\",\"lan\":false,\"state\":{\"1\":0,\"2\":0,\"3\":3}}");

        RegisterLoginScreen();
        // The server answers nothing ("{}"); the test only checks which logins are sent.
        StartPlayer(strData, "--server", StartServer("{}"), "--serverlist", new Uri(strServerList).AbsoluteUri);
        Assert.True(EngineHost.RunUntil(() => Object.FindObjectOfType<UILoginReciever>() != null, 100));
        UILoginReciever kLogin = Object.FindObjectOfType<UILoginReciever>();
        UIServerList kList = kLogin.m_kServerSelect;
        new SdkCallback().OnSdkLoginResult("{\"code\":0,\"data\":\"{\\\"uid\\\":\\\"u7\\\",\\\"sid\\\":\\\"s7\\\"}\"}");
        // the channel's server list is fetched in the background: wait for its states
        Assert.True(Wait(() => SYSServerSystem.Instance().GetServerState().ContainsValue((int)ServiceState.Maintance)));
        // Two frames after the states arrive let the screen show them.
        EngineHost.RunFrames(2);

        // Finds the server tile by its id among the grid's items.
        Func<string, UIServerItem> Tile = strID => Array.Find(kList.m_kServerGrid.GetComponentsInChildren<UIServerItem>(), t => t.GetServerId() == strID);
        Click(kLogin.m_kBtnSelectServer);
        Click(Tile("3").gameObject);
        Assert.Equal(3, SYSServerSystem.Instance().GetSelectConnectInfo().m_iGameServerID);
        Assert.Equal("East", kList.m_kLabelSelectPartion.text);
        Click(kLogin.m_kBtnLogin);
        // Logging in to server 3 shows the maintenance notice, and it is the only notice.
        Assert.Equal(new[] { ConstString.NetMantainance }, SYSInfoSystem.Instance().m_kUIMessageNotices);
        // The sleep and 20 frames leave time for a login to reach the server, so an empty list
        // means none was sent.
        Thread.Sleep(100);
        EngineHost.RunFrames(20);
        Assert.Empty(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));

        Click(kLogin.m_kBtnSelectServer);
        Click(Tile("2").gameObject);
        Click(kLogin.m_kBtnLogin);
        Assert.True(Wait(() => m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN).Count > 0));
        NCSLogin kSent = m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN)[0];
        Assert.Equal(2, kSent.serverid);
        // The uid is the 42 from the debug panel's input, and the session id is the one from the
        // SDK sign-in.
        Assert.Equal(42, kSent.uid);
        Assert.Equal("s7", kSent.sessionID);
        Assert.Single(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));
    }

    [Fact]
    public void PlayerStartSignsInAndTheLoginScreenLogsInToPlayerData()
    {
        RegisterLoginScreen();
        // The same replies as NetworkTests' login tests, so the player name is again "lord".
        string strReplies = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "network", "login.json"));
        StartPlayer(RepoResources(), "--server", StartServer(strReplies), "--auth", StartAuth());
        Assert.True(EngineHost.RunUntil(() => Object.FindObjectOfType<UILoginReciever>() != null, 100));
        // Two frames after the screen appears, before its login button is clicked.
        EngineHost.RunFrames(2);
        Click(Object.FindObjectOfType<UILoginReciever>().m_kBtnLogin);

        Assert.True(Wait(() => PlayerData.Instance().PlayerdataInitFinish()));
        SdkDataBase kData = Singleton<SdkInterface>.Instance().Data;
        Assert.True(kData.IsSdkLogined);
        NCSLogin kSent = Assert.Single(m_kServer.ReceivedOf<NCSLogin>(SYSLogin.MSG_LOGIN));
        Assert.Equal("1", kSent.accountID);
        // The login carries the session id the SDK data holds after the sign-in at the account
        // server.
        Assert.Equal(kData.SdkSessionId, kSent.sessionID);
        Assert.NotEmpty(kSent.sessionID);
        Assert.Equal("lord", PlayerData.Instance().GetPlayerName());
    }

    [Fact]
    public void SignInWithACodeTheAccountServerNeverGaveOutLeavesNobodySignedIn()
    {
        // The first start gets the device its code and signs in; the next start signs in with that
        // code at an account server that never gave it out.
        StartPlayer(RepoResources(), "--auth", StartAuth());
        Assert.True(Wait(() => Singleton<SdkInterface>.Instance().IsLogined()));
        string strUname = Singleton<SdkInterface>.Instance().Data.SdkUname;
        // The first account server is stopped; the next one starts without any code given out.
        m_kAuth.Stop();
        NetworkTests.ResetClient();
        StartPlayer(RepoResources(), "--auth", StartAuth());

        SdkDataBase kData = Singleton<SdkInterface>.Instance().Data;
        // Waits until the stored name of the first start has been read back.
        Assert.True(Wait(() => kData.SdkUname == strUname));
        Assert.False(kData.IsSdkLogined);
        Assert.Equal(string.Empty, kData.SdkUId);
    }

    [Fact]
    public void InheritAskedWhileTheStartsSignInIsPendingGetsItsOwnAnswer()
    {
        // The player enters a code the account server never gave out before the start's sign-in is answered.
        StartPlayer(RepoResources(), "--auth", StartAuth());
        // Called right after the one-frame start, before the start's sign-in has had an answer.
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkInheritInput, "nocode", "password1", "");
        // Both the start's sign-in and the failed inherit must get their own result.
        Assert.True(Wait(() => Singleton<SdkInterface>.Instance().IsLogined()
            && SYSInfoSystem.Instance().m_kUIMessageNotices.Contains(ConstString.InheritFailed)));
    }

    [Fact]
    public void InheritWhosePostFailsShowsTheFailure()
    {
        // Every request is answered with 404, so the inherit's post fails.
        StartPlayer(RepoResources(), "--auth", StartHttp(strQuery => null));
        Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkInheritInput, "code", "password1", "");
        // The failure shows the notice and leaves the SDK not signed in.
        Assert.True(Wait(() => SYSInfoSystem.Instance().m_kUIMessageNotices.Contains(ConstString.InheritFailed)));
        Assert.False(Singleton<SdkInterface>.Instance().IsLogined());
    }

    [Fact]
    public void CharacterCreationSendsTheNameAndActivatesOnSuccess()
    {
        UICharacterSelect kSelect = Build<UICharacterSelect>(null);
        // Two children are put under the name input before the prefab is registered.
        for (int i = 0; i < 2; i++)
            new GameObject("part" + i).transform.parent = kSelect.m_kCharName.transform;
        EngineHost.RegisterPrefab("UI/UI_CHAR_CREATE_Prefab", kSelect.gameObject);
        // The server knows a player without a character (avatar -1) and accepts the name.
        string strReplies = "{\"connect\":[{\"type\":9,\"class\":\"SCDataUser\",\"body\":{\"uiPlayerID\":7,\"avatarmodel\":-1}}],"
            + "\"" + (int)ProtocolType.CS_CREATE_CHAR + "\":[{\"type\":" + (int)ProtocolType.SC_CHAR_CREATE_RESULT
            + ",\"class\":\"SCCreateCharResult\",\"body\":{\"result\":0}}]}";
        string strServer = StartServer(strReplies);
        StartPlayer(RepoResources(), "--server", strServer);
        // Connects directly, without a login, so the connect reply alone decides the scene.
        Assert.True(Game.Instance().GetNetMsgSender().Connect("127.0.0.1", m_kServer.Port));
        Assert.True(Wait(() => Game.Instance().GetCurScene() == ELevel.LVL_CharCreate && !Game.Instance().IsLoadingScene()));

        // The character creation scene's object loads the screen for a player without a character.
        new GameObject("CharCreate").AddComponent<CharCreateLevel>();
        // The screen must appear within five frames.
        Assert.True(EngineHost.RunUntil(() => Object.FindObjectOfType<UICharacterSelect>() != null, 5));
        kSelect = Object.FindObjectOfType<UICharacterSelect>();
        EngineHost.Frame();
        // The spaces around the name are trimmed before sending: " Hero " is sent as "Hero".
        kSelect.m_kCharName.text = " Hero ";
        Click(kSelect.m_kBtnNameInputOK);

        Assert.True(Wait(() => m_kServer.ReceivedOf<CSCreateChar>((int)ProtocolType.CS_CREATE_CHAR).Count > 0));
        CSCreateChar kCreate = m_kServer.ReceivedOf<CSCreateChar>((int)ProtocolType.CS_CREATE_CHAR)[0];
        Assert.Equal("Hero", kCreate.name);
        Assert.Equal(29, kCreate.prototype);
        Assert.True(Wait(() => m_kServer.ReceivedOf<CSCharActive>((int)ProtocolType.CS_CHAR_ACTIVE).Count > 0));
        // The activation carries 7, the uiPlayerID the connect reply gave.
        Assert.Equal(7u, m_kServer.ReceivedOf<CSCharActive>((int)ProtocolType.CS_CHAR_ACTIVE)[0].iPlayerId);

        // Any other result is the name notice, and activates nothing.
        MemoryStream kBody = new MemoryStream();
        new sanguoSerializer().Serialize(kBody, new SCCreateCharResult { result = (int)CreateCharResult.CREATECHAR_NAME_EXIST });
        // The count before, compared after ten frames, shows a failed result sends no activation.
        int nActive = m_kServer.ReceivedOf<CSCharActive>((int)ProtocolType.CS_CHAR_ACTIVE).Count;
        MessageDispatcher.Instance().ProcessMsg((int)ProtocolType.SC_CHAR_CREATE_RESULT, kBody.ToArray());
        Assert.Contains(ConstString.PlayerNameExsit, SYSInfoSystem.Instance().m_kUIMessageNotices);
        EngineHost.RunFrames(10);
        Assert.Equal(nActive, m_kServer.ReceivedOf<CSCharActive>((int)ProtocolType.CS_CHAR_ACTIVE).Count);
    }

    [Fact]
    public void LocalPushSchedulesThePushDataFromItsAddress()
    {
        // The query "?act=query" is answered with 5; any other request gets a list with entries of
        // state 1, -1 and 0.
        string strPush = StartHttp(strQuery => strQuery == "?act=query" ? "5" :
            "[{\"notifyid\":\"11\",\"state\":\"1\",\"type\":\"1\",\"hour\":\"20\",\"minute\":\"30\",\"dow\":\"0\",\"cycle\":\"1\",\"title\":\"Gold%20rush\",\"content\":\"Come\",\"ticker\":\"Now\"},"
            + "{\"notifyid\":\"12\",\"state\":\"-1\"},{\"notifyid\":\"13\",\"state\":\"0\"}]");
        StartPlayer(RepoResources(), "--push", strPush);
        // Waits until the push data has been fetched.
        Assert.True(Wait(() => Singleton<LocalPush>.Instance().readyToPush));

        Singleton<SdkInterface>.Instance().EnterGame(1, "7", "Hero");
        // Only the calls under the push wrapper are counted: entry 11 is scheduled, entry 12
        // cancelled, and entry 13 makes no call.
        List<string> kPushes = EngineHost.JavaCalls.FindAll(c => c.StartsWith("com.lorrerel.utils.UnityWrapper."));
        Assert.Equal(2, kPushes.Count);
        // The title's "%20" is sent as a space: "Gold%20rush" becomes "Gold rush".
        Assert.StartsWith("com.lorrerel.utils.UnityWrapper.PushRegularly(Gold rush, Come, Now, ", kPushes[0]);
        Assert.EndsWith(", 20, 30, 1, 11)", kPushes[0]);
        Assert.Equal("com.lorrerel.utils.UnityWrapper.CancelPush(12)", kPushes[1]);
    }

    [Fact]
    public void PushListThatFailedToDownloadIsFetchedAgainOnTheNextStart()
    {
        // The broadcast id is 5 on both starts; the list is not found on the first.
        int nLists = 0;
        string strPush = StartHttp(strQuery => strQuery == "?act=query" ? "5" :
            ++nLists == 1 ? null : "[{\"notifyid\":\"12\",\"state\":\"-1\"}]");
        StartPlayer(RepoResources(), "--push", strPush);
        // Waits only for the failed list request of the first start.
        Assert.True(Wait(() => nLists == 1));
        NetworkTests.ResetClient();
        StartPlayer(RepoResources(), "--push", strPush);
        Assert.True(Wait(() => Singleton<LocalPush>.Instance().readyToPush));
        Singleton<SdkInterface>.Instance().EnterGame(1, "7", "Hero");
        // Although the id is still 5, the second start fetches the list again and cancels 12.
        Assert.Contains("com.lorrerel.utils.UnityWrapper.CancelPush(12)", EngineHost.JavaCalls);
    }
}
