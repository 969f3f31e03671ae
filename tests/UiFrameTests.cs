// Tests of the screens' frame: screens opened from their prefabs by UIManager, the confirm dialog's
// and the message box's callbacks, the prompt mark, tip and help page texts, and the waiting
// overlay (UIBaffle) that SYSMsgWaitSystem puts up until a reply comes.
// ClientWorld, the start most of the test files share, is at the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using sanguoprotocol;
using Path = System.IO.Path;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test runs in its own ClientWorld, started in the constructor and stopped in Dispose.
/// </summary>
public class UiFrameTests : IDisposable
{
    public UiFrameTests()
    {
        ClientWorld.Start();
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    [Fact]
    public void ScreenOpensFromItsPrefabHidesTheOneBelowAndClosingShowsItAgain()
    {
        // The prefabs are plain objects. UIManager shows a copy of each, which is why the shown
        // screen's name ends in "(Clone)".
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        EngineHost.RegisterPrefab("UI/UI_CONVERSATION_Prefab", new GameObject("UI_CONVERSATION_Prefab"));
        UIManager kUI = Singleton<UIManager>.Instance();

        GameObject kMain = kUI.ShowMainUI();
        // Opening a full-screen UI deactivates the one under it and puts the new one on top of the
        // stack.
        GameObject kTalk = kUI.ShowUI(FULLSCREENUI.UI_CONVERSATION);
        Assert.Equal("UI_CONVERSATION_Prefab(Clone)", kTalk.name);
        Assert.False(kMain.activeSelf);
        Assert.Equal(FULLSCREENUI.UI_CONVERSATION, kUI.GetStackTopUIType());

        // Unity destroys objects at the end of a frame, so a frame must run before the check;
        // Unity's overloaded == makes a destroyed object equal null.
        kUI.CloseUI(FULLSCREENUI.UI_CONVERSATION);
        EngineHost.Frame();
        Assert.True(kTalk == null);
        Assert.True(kMain.activeSelf);
        Assert.Equal(FULLSCREENUI.UI_MAIN, kUI.GetStackTopUIType());
    }

    [Fact]
    public void ConfirmBoxCallsTheHandlerOfTheButtonPressedAndCloses()
    {
        EngineHost.RegisterPrefab("UI/UI_MessageBox_Confirm_Prefab", ClientWorld.ConfirmBoxPrefab());
        List<string> kCalled = new List<string>();

        // The box takes both handlers, but a click on confirm must run only the confirm handler.
        GameObject kBox = Singleton<UIManager>.Instance().ShowConfirmAskUI("sure?", () => kCalled.Add("confirm"), () => kCalled.Add("cancel"));
        // A frame runs before the label is read and the button is clicked.
        EngineHost.Frame();
        UIMessageBoxConfirm kConfirm = kBox.GetComponent<UIMessageBoxConfirm>();
        Assert.Equal("sure?", kConfirm.m_kLabelDesc.text);
        // UICamera.Notify sends the OnClick message to the button object, as a tap would.
        UICamera.Notify(kConfirm.m_confirmBtn, "OnClick", null);
        EngineHost.Frame();

        Assert.Equal(new[] { "confirm" }, kCalled);
        Assert.True(kBox == null);
    }

    [Fact]
    public void MessageBoxCallsTheCallbackOfItsExtraButtonOnlyAndCloses()
    {
        EngineHost.RegisterPrefab("UI/UI_MessageBox_Prefab", SystemsWorld.Build<UIMessageBox>().gameObject);
        UIManager kUI = Singleton<UIManager>.Instance();
        int nCalled = 0;

        // The extra button gets the callback and the text "again"; while the box is open, it
        // counts as an open UI that is not full-screen.
        UIMessageBox kBox = kUI.ShowMessageUI("saved", () => nCalled++, "again").GetComponent<UIMessageBox>();
        EngineHost.Frame();
        Assert.Equal("saved", kBox.m_kLabelMsg.text);
        Assert.Equal("again", kBox.m_kLabelExtern.text);
        Assert.True(kUI.AnyNotFullUIIsOpen());
        UICamera.Notify(kBox.m_kBtnExtern, "OnClick", null);
        EngineHost.Frame();
        Assert.Equal(1, nCalled);
        Assert.True(kBox == null);
        Assert.False(kUI.AnyNotFullUIIsOpen());

        // Without a callback the extra button is hidden. Closing with OK leaves the counter at 1,
        // so OK never runs the earlier callback.
        kBox = kUI.ShowMessageUI("plain").GetComponent<UIMessageBox>();
        EngineHost.Frame();
        Assert.False(kBox.m_kBtnExtern.activeSelf);
        UICamera.Notify(kBox.m_kBtnOK, "OnClick", null);
        EngineHost.Frame();
        Assert.Equal(1, nCalled);
        Assert.True(kBox == null);
    }

    [Fact]
    public void PromptTipAndHelpShowWhatTheyWereGiven()
    {
        EngineHost.RegisterPrefab("UI/UI_Prompt_Prefab", SystemsWorld.Build<UIPrompt>().gameObject);
        EngineHost.RegisterPrefab("UI/UI_Tip_Prefab", SystemsWorld.Build<UITip>().gameObject);
        EngineHost.RegisterPrefab("UI/UI_HELP_Prefab", SystemsWorld.Build<UIHelp>().gameObject);
        GameObject kBtn = new GameObject("btn");

        // BindPrompt with true adds a prompt mark under the button; false only hides it, so
        // exactly one mark stays under the button.
        UIPromptManager.BindPrompt(kBtn, true);
        UIPrompt kPrompt = Assert.Single(kBtn.GetComponentsInChildren<UIPrompt>(true));
        kPrompt.SetData(3);
        Assert.Equal("3", kPrompt.m_kLabelNum.text);
        UIPromptManager.BindPrompt(kBtn, false);
        Assert.False(kPrompt.gameObject.activeSelf);
        Assert.Single(kBtn.GetComponentsInChildren<UIPrompt>(true));

        // The skill row is written straight into the table's item map; the tip shows the shared
        // passive-skill title and the row's text.
        CSVPassiveSkill.Item kSkill = new CSVPassiveSkill.Item();
        kSkill.id = 99001;
        kSkill.strDesc = "skill text";
        CSVPassiveSkill.Instance().m_kItems[kSkill.id] = kSkill;
        UITip kTip = Singleton<UIManager>.Instance().ShowTip().GetComponent<UITip>();
        kTip.SetPassiveSkill(99001);
        Assert.Equal(ConstString.UI_Tips_PassiveSkill, kTip.m_kLabelTitle.text);
        Assert.Equal("skill text", kTip.m_kLabelContent.text);

        CSVHelp.Item kHelp = new CSVHelp.Item();
        kHelp.strTitle = "help title";
        kHelp.strContent = "help text";
        // The help row is stored under the int value of HI_CharInfo, the key ShowHelpUI is given.
        CSVHelp.Instance().m_kItems[(int)UIHelp.HelpItem.HI_CharInfo] = kHelp;
        UIHelp kPage = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_CharInfo).GetComponent<UIHelp>();
        Assert.Equal("help title", kPage.m_kLabelTitle.text);
        Assert.Equal("help text", kPage.m_kLabelContent.text);
        // A frame runs before the close click, and another after it, so the destroyed page
        // compares equal to null.
        EngineHost.Frame();
        UICamera.Notify(kPage.m_kBtnClose, "OnClick", null);
        EngineHost.Frame();
        Assert.True(kPage == null);
    }

    [Fact]
    public void WaitingOverlayBlocksUntilTheAwaitedReplyArrives()
    {
        SYSMsgWaitSystem kWait = Singleton<SYSMsgWaitSystem>.Instance();
        // Makes the client wait for message 9101. The overlay's button starts hidden and is shown
        // within the frames run below; the last argument is the close delay, as the next test
        // shows.
        kWait.DisableScreenWaitForMsg(9101, 0.1f, 5.0f);
        UIBaffle kBaffle = UnityEngine.Object.FindObjectOfType<UIBaffle>();
        Assert.True(kBaffle != null);
        Assert.False(kBaffle.m_kBtn.activeSelf);
        Assert.True(EngineHost.RunUntil(() => kBaffle.m_kBtn.activeSelf, 100));

        // A message of another type, 9102, leaves the overlay up; only 9101 ends the wait, removes
        // the overlay and clears m_bShow.
        ClientWorld.Deliver(9102, new GameEvent());
        EngineHost.Frame();
        Assert.True(kBaffle != null);

        ClientWorld.Deliver(9101, new GameEvent());
        EngineHost.Frame();
        Assert.True(kBaffle == null);
        Assert.False(kWait.m_bShow);
    }

    [Fact]
    public void WaitingOverlayGivesUpAfterItsCloseDelay()
    {
        // Nothing is delivered, so the overlay goes away only after its 1.0 close delay, within
        // the 1000 allowed to RunUntil.
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(9103, 0.1f, 1.0f);
        UIBaffle kBaffle = UnityEngine.Object.FindObjectOfType<UIBaffle>();

        Assert.True(EngineHost.RunUntil(() => kBaffle == null, 1000));
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }
}

/// <summary>
/// The client as most tests need it: Game's own start, once in the process (the systems it starts
/// keep their state, as in the running client), then for every test a fresh engine world on a copy
/// of the shipped data, the prefabs the editor would give the shared overlays, and a fresh game
/// server stand-in that records what the client sends. Server messages are handed to
/// MessageDispatcher as NetReciever hands a frame's body.
/// </summary>
internal static class ClientWorld
{
    /// <summary>
    /// The server of the current test: Start replaces it and Stop stops it.
    /// </summary>
    public static GameServer Server;

    public static void Start()
    {
        NetworkTests.ResetClient();
        string strDir = Path.Combine(Path.GetTempPath(), "client_" + Guid.NewGuid().ToString("N"));
        // The shipped Resources are copied to a fresh temp folder, so a test that rewrites tables
        // never touches the repository's copy.
        CopyDir(Path.Combine(RepoRoot(), "Resources"), strDir);
        EngineHost.Setup(strDir, Path.Combine(strDir, "save"));
        // Adding the Game component starts the client, and frames run until it reports that it is
        // initialized.
        new GameObject("Game").AddComponent<Game>();
        Assert.True(EngineHost.RunUntil(() => Game.Instance().IsInitialized, 5000));
        // UIManager is a singleton that keeps its state, so the UI left by an earlier test is
        // cleared first.
        Singleton<UIManager>.Instance().ClearUI();
        EngineHost.RegisterPrefab("UI/UI_BAFFLE_Prefab", BafflePrefab());

        string strReplies = Path.Combine(strDir, "replies.json");
        File.WriteAllText(strReplies, "{}");
        Server = new GameServer(strReplies);
        Server.Start(0);
        // The client connects to the port the server reports through Server.Port, not to the 0
        // passed to Start.
        Assert.True(Game.Instance().GetNetMsgSender().Connect("127.0.0.1", Server.Port));
    }

    public static void Stop()
    {
        // The client's connection is closed before the server stops, and then the engine world is
        // reset.
        Game.Instance().GetNetMsgSender().Close();
        Server.Stop();
        EngineHost.Reset();
    }

    /// <summary>
    /// The requests of one type, once the server holds nCount of them (or after two seconds).
    /// </summary>
    public static List<T> Requests<T>(sanguoprotocol.ProtocolType eType, int nCount)
    {
        // Polls every 10 ms, up to 200 times (about two seconds), and returns the list as it
        // stands then, which may hold fewer or more than nCount; callers that need exactly one use
        // Assert.Single.
        List<T> kList = Server.ReceivedOf<T>((int)eType);
        for (int i = 0; i < 200 && kList.Count < nCount; i++)
        {
            Thread.Sleep(10);
            kList = Server.ReceivedOf<T>((int)eType);
        }
        return kList;
    }

    public static void Deliver(int iType, object kMsg)
    {
        MemoryStream kStream = new MemoryStream();
        // The message is serialized with the receiver's own serializer and its bytes go straight
        // to the dispatcher with the type iType, with no network involved; the tests read the
        // result right after the call.
        NetReciever.m_kSerializer.Serialize(kStream, kMsg);
        MessageDispatcher.Instance().ProcessMsg(iType, kStream.ToArray());
    }

    public static GameObject ConfirmBoxPrefab()
    {
        // Only the fields the confirm box uses are set: a label for the text and two child objects
        // as its buttons.
        GameObject kRoot = new GameObject("UI_MessageBox_Confirm_Prefab");
        UIMessageBoxConfirm kBox = kRoot.AddComponent<UIMessageBoxConfirm>();
        kBox.m_kLabelDesc = Child(kRoot, "desc").AddComponent<UILabel>();
        kBox.m_confirmBtn = Child(kRoot, "confirm");
        kBox.m_cancelBtn = Child(kRoot, "cancel");
        return kRoot;
    }

    static GameObject BafflePrefab()
    {
        GameObject kRoot = new GameObject("UI_BAFFLE_Prefab");
        // The overlay's button is a child object, so the tests can check whether it is active.
        kRoot.AddComponent<UIBaffle>().m_kBtn = Child(kRoot, "btn");
        return kRoot;
    }

    public static GameObject Child(GameObject kParent, string strName)
    {
        GameObject kChild = new GameObject(strName);
        kChild.transform.parent = kParent.transform;
        return kChild;
    }

    internal static string RepoRoot()
    {
        // Climbs up from the binaries folder until it reaches the first folder that holds the
        // project file it checks for.
        string strDir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "sanguo.csproj")))
        {
            strDir = Path.GetDirectoryName(strDir);
        }
        return strDir;
    }

    internal static void CopyDir(string strFrom, string strTo)
    {
        Directory.CreateDirectory(strTo);
        // Copies every file below strFrom, keeping its relative path and creating folders as
        // needed; File.Copy does not overwrite, which the fresh target folder allows.
        foreach (string strFile in Directory.GetFiles(strFrom, "*", SearchOption.AllDirectories))
        {
            string strDest = Path.Combine(strTo, Path.GetRelativePath(strFrom, strFile));
            Directory.CreateDirectory(Path.GetDirectoryName(strDest));
            File.Copy(strFile, strDest);
        }
    }
}
