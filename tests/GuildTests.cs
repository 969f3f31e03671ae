// Tests of guilds: the guild list and creation, membership, guild life (notice, news,
// donation, tech, activity, cornucopia) and the guild scene, through SYSGuild as Game's start sets
// it up. Requests are read back from the game server stand-in; the server's replies are handed to
// MessageDispatcher as the network hands them. GuildWorld is shared with GuildWarTests.cs.
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;
using System.Reflection;
using System.Text;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class GuildTests : IDisposable
{
    readonly GuildWorld m_kWorld = new GuildWorld();
    /// <summary>
    /// Looks up the SYSGuild singleton on every use, so the tests act on whatever instance Game's
    /// start set up for the current world.
    /// </summary>
    SYSGuild Guild { get { return Singleton<SYSGuild>.Instance(); } }

    public void Dispose()
    {
        m_kWorld.Dispose();
    }

    /// <summary>
    /// Reads a data type's dirty counter; the tests save it before an action and compare after, so
    /// only the change counts, not the value itself.
    /// </summary>
    static int Dirty(DataTypeIndex eIndex)
    {
        return PlayerData.Instance().GetDataDirtyFlag(eIndex);
    }

    [Fact]
    public void GuildListAndCreationCheckCostsAndNameAndGoToTheServer()
    {
        // Two pay ids go in the create cost table; the rows need as many fields as each other,
        // because Table sizes its header from the first row.
        m_kWorld.Table("CSVGuildCreateCost", "1,1,300", "2,2,500");
        SCDataMyAssets kAssets = new SCDataMyAssets();
        kAssets.nCardSoul = 200;
        kAssets.nMoney = 800;
        // The assets message goes out as type 22, with 200 card souls and 800 money, for the
        // checks below to compare against.
        m_kWorld.Deliver(22, kAssets);
        // Pay id 1 fails on card souls (200 held), pay id 2 passes, and pay id 3, which has no
        // row, gives the literal "error" and not a message key.
        Assert.Equal(ConstString.CardSoulNotEnough, Guild.CheckCreateCondition(1));
        Assert.Equal(string.Empty, Guild.CheckCreateCondition(2));
        Assert.Equal("error", Guild.CheckCreateCondition(3));

        // Length and characters give different messages: empty and nine letters fail on format,
        // "Wei/Wu" is short enough but fails on its slash, and eight characters pass.
        Assert.Equal(ConstString.UI_Guild_Msg_FormatName, Guild.OnCheckName(string.Empty));
        Assert.Equal(ConstString.UI_Guild_Msg_FormatName, Guild.OnCheckName("Ninechars"));
        Assert.Equal(ConstString.UI_Guild_Msg_InvalidName, Guild.OnCheckName("Wei/Wu"));
        Assert.Equal(string.Empty, Guild.OnCheckName("Eightch8"));

        Guild.ReqAllGuildList();
        // The list request carries no body of its own, so it is read back as a bare GameEvent.
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_LIST, 1));
        SCGuildList kList = new SCGuildList();
        kList.guild_infos.Add(new GuildDetailInfo { id = 7, name = "Shu" });
        kList.applied_guilds.Add(7);
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_LIST, kList);
        Assert.Equal("Shu", Assert.Single(Guild.GetGuildList().guild_infos).name);
        // The applied ids are kept from the reply along with the guild entries.
        Assert.Equal(new List<uint> { 7 }, Guild.GetGuildList().applied_guilds);

        // The create reply should raise this counter by exactly one; the saved value keeps the
        // check independent of earlier tests.
        int nCreated = Dirty(DataTypeIndex.DTI_GuildCreate);
        Guild.OnReqCreateGuild("Eightch8", 2);
        CSReqCreateGuild kCreate = Assert.Single(m_kWorld.Requests<CSReqCreateGuild>(ProtocolType.CS_REQ_CREATE_GUILD, 1));
        Assert.Equal("Eightch8", kCreate.guild_name);
        Assert.Equal(2u, kCreate.pay_id);
        m_kWorld.Deliver((int)ProtocolType.SC_CREATE_GUILD, new SCCreateGuild { guild_info = new GuildDetailInfo { id = 9, name = "Eightch8" } });
        // The name stored is the one from the server's reply, not the one sent in the request.
        Assert.Equal("Eightch8", Guild.GetCreateGuildName());
        Assert.Equal(nCreated + 1, Dirty(DataTypeIndex.DTI_GuildCreate));
    }

    [Fact]
    public void GuildListRepliesAddUpUntilTheNextRequest()
    {
        Guild.ReqAllGuildList();
        SCGuildList kList = new SCGuildList();
        kList.guild_infos.Add(new GuildDetailInfo { id = 1 });
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_LIST, kList);
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_LIST, kList);
        // The same reply delivered twice gives two entries, so each reply adds to the list and
        // nothing is replaced.
        Assert.Equal(2, Guild.GetGuildList().guild_infos.Count);

        // Applying clears the list and, once the server takes the application, asks for it again.
        Guild.ReqApplyGuildMsg(1);
        Assert.Empty(Guild.GetGuildList().guild_infos);
        m_kWorld.Deliver((int)ProtocolType.SC_REQ_APPLY_GUILD, new GameEvent());
        // The count of 2 includes the request at the start of the test; the second one is sent
        // only after the apply reply arrives.
        Assert.Equal(2, m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_LIST, 2).Count);
        Assert.Equal(ConstString.UI_Guild_DoApply, m_kWorld.LastNotice());
    }

    [Fact]
    public void MembershipRequestsAndTheirRepliesAndEvents()
    {
        Guild.ReqApplyGuildMsg(7);
        Guild.ReqCancelApplyGuildMsg(7);
        List<CSReqApplyGuild> kApply = m_kWorld.Requests<CSReqApplyGuild>(ProtocolType.CS_REQ_APPLY_GUILD, 2);
        // Apply and cancel share one request type and differ only in op_type: 0 to apply, 1 to
        // cancel.
        Assert.Equal(new uint[] { 0, 1 }, new[] { kApply[0].op_type, kApply[1].op_type });
        Assert.Equal(7u, kApply[1].guild_id);

        Guild.OnReqApplyList();
        SCReqGuildApplicants kApplicants = new SCReqGuildApplicants();
        kApplicants.applicants.Add(new GuildApplicantInfo { uid = 5, name = "Ma" });
        m_kWorld.Deliver((int)ProtocolType.SC_REQ_GUILD_APPLICANTS, kApplicants);
        // Applicants are kept as the server sent them and read back through OnGetApplyList.
        Assert.Equal("Ma", Assert.Single(Guild.OnGetApplyList().applicants).name);

        Guild.OnRatifyPlayer(5);
        Assert.Equal(5u, Assert.Single(m_kWorld.Requests<CSReqPassGuildApplicant>(ProtocolType.CS_REQ_PASS_GUILD_APPLICANT, 1)).applicant_uid);
        // Approval errors come as a game event whose first int is the error code; GuildMemberFull
        // becomes the member-limit notice.
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_RaitfyPlayerState, (int)EErrorCode.GuildMemberFull);
        Assert.Equal(ConstString.UI_Guild_MemberMax, m_kWorld.LastNotice());

        int nRefused = Dirty(DataTypeIndex.DTI_GuildRefuseAll);
        // The request alone does not mark the data dirty; only the ET_ApplyRefuseAll event below
        // does.
        Guild.OnReqRefuseAll();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_REFUSE_ALL_APPLICANT, 1));
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_ApplyRefuseAll);
        Assert.Equal(nRefused + 1, Dirty(DataTypeIndex.DTI_GuildRefuseAll));

        // Promotion and exile together are expected to raise the member-change counter by two,
        // checked once both have run.
        int nChanged = Dirty(DataTypeIndex.DTI_GuildMemberChange);
        Guild.OnReqPromote((int)EGuildChangeViceMasterTitleType.CHANGE_UP_TO_VICE_MASTER, 5);
        CSReqViceMasterTitleChange kPromote = Assert.Single(m_kWorld.Requests<CSReqViceMasterTitleChange>(ProtocolType.CS_REQ_VICE_MASTER_TITLE_CHANGE, 1));
        Assert.Equal(5u, kPromote.op_uid);
        m_kWorld.Deliver((int)ProtocolType.SC_VICE_MASTER_TITLE_CHANGE, new GameEvent());
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_Promote, (int)EErrorCode.VicePostFull);
        Assert.Equal(ConstString.UI_Guild_PromoteErr02, m_kWorld.LastNotice());

        Guild.OnReqExile(5);
        Assert.Equal(5u, Assert.Single(m_kWorld.Requests<CSReqKickoffGuildMember>(ProtocolType.CS_REQ_KICKOFF_GUILD_MEMBER, 1)).member_uid);
        // The exile event's string parameter is the member's name, put into the error text.
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_Exile, (int)EErrorCode.Kickoff_BeenKickOff, "Ma");
        Assert.Equal(string.Format(ConstString.UI_GuildExileErr04, "Ma"), m_kWorld.LastNotice());
        Assert.Equal(nChanged + 2, Dirty(DataTypeIndex.DTI_GuildMemberChange));

        Guild.OnReqVisit(6);
        Assert.Equal(6u, Assert.Single(m_kWorld.Requests<CSReqVisitGuildMember>(ProtocolType.CS_REQ_VISIT_GUILD_MEMBER, 1)).visiting_uid);
        m_kWorld.Deliver((int)ProtocolType.SC_VISIT_GUILD_MEMBER, new SCVisitGuildMember { visited_name = "Zhao", obtained_junling = 2 });
        // The visit reply is kept whole; only the order count is checked here.
        Assert.Equal(2u, Guild.GetVisit().obtained_junling);

        int nQuit = Dirty(DataTypeIndex.DTI_GuildQuit);
        // Quitting is checked through the reply: the counter goes up once and the quit notice is
        // the last one shown.
        Guild.OnReqQuitGuild();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_QUIT_GUILD, 1));
        m_kWorld.Deliver((int)ProtocolType.SC_QUIT_GUILD, new GameEvent());
        Assert.Equal(nQuit + 1, Dirty(DataTypeIndex.DTI_GuildQuit));
        Assert.Equal(ConstString.UI_Guild_Quit, m_kWorld.LastNotice());
    }

    [Fact]
    public void PassApplyEventsAndUnknownPromoteCodesFollowTheirHandlersChecks()
    {
        // ET_PassApply is registered to the refuse-all handler, which acts on ET_ApplyRefuseAll only.
        int nRefused = Dirty(DataTypeIndex.DTI_GuildRefuseAll);
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_PassApply);
        Assert.Equal(nRefused, Dirty(DataTypeIndex.DTI_GuildRefuseAll));

        // A code no branch of the promote handler knows falls back to the general failure notice.
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_Promote, -12345);
        Assert.Equal(ConstString.UI_Guild_DoFail, m_kWorld.LastNotice());
    }

    [Fact]
    public void GuildLifeNoticeNewsDonationTechActivityAndCornucopia()
    {
        // The second argument picks the limit: 50 characters for 0, 30 for 1. Exactly 50 passes
        // and 51 fails, and the message carries the limit.
        Assert.Equal(string.Empty, Guild.OnCheckContent(new string('n', 50), 0));
        Assert.Equal(string.Format(ConstString.UI_Guild_Content_Err02, 50), Guild.OnCheckContent(new string('n', 51), 0));
        Assert.Equal(string.Format(ConstString.UI_Guild_Content_Err02, 30), Guild.OnCheckContent(new string('n', 31), 1));
        Guild.OnReqModifiedNotice("Meet at dawn");
        Assert.Equal("Meet at dawn", Assert.Single(m_kWorld.Requests<CSReqModifyGuildNotice>(ProtocolType.CS_REQ_MODIFY_GUILD_NOTICE, 1)).new_notice);
        m_kWorld.Deliver((int)ProtocolType.SC_MODIFY_GUILD_NOTICE, new SCModifyGuildNotice { new_notice = "Meet at dawn" });
        // The notice shown is the one from the server's reply.
        Assert.Equal("Meet at dawn", Guild.OnGetNewNtoice());

        Guild.OnReqGuildNews();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_NEWS, 1));
        SCReqGuildNews kNews = new SCReqGuildNews();
        kNews.news.Add(new GuildNewsInfo { op_type = 3, char_name = "Guan" });
        kNews.news.Add(new GuildNewsInfo { op_type = 8, news_data = 2 });
        m_kWorld.Deliver((int)ProtocolType.SC_REQ_GUILD_NEWS, kNews);
        // News come back as one text with a line per entry; each line has text before the
        // formatted part, which is why the checks use EndsWith.
        string[] arrLines = Guild.OnGetNewNews().Split('\n');
        // News of the war (op_type above 4) go first, the others keep the server's order after them.
        Assert.EndsWith(string.Format(ConstString.UI_GuildWar_NewsInfo09, 2), arrLines[0]);
        Assert.EndsWith(string.Format(ConstString.UI_Guild_News_Format04, "Guan"), arrLines[1]);

        // Donation rows are read through the table's own loader, like the create costs.
        m_kWorld.Table("CSVGuildDonation", "1,1,100,10,5", "2,2,900,20,8");
        // No assets are delivered in this test, and donation 1 is refused for money; the request
        // below is still sent, so the check is not applied inside OnReqContribute.
        Assert.Equal(ConstString.MoneyNotEnough, Guild.CheckContributeCondition(1));
        Guild.OnReqContribute(1);
        Assert.Equal(1u, Assert.Single(m_kWorld.Requests<CSReqDonateToGuild>(ProtocolType.CS_REQ_DONATE_TO_GUILD, 1)).donate_id);
        m_kWorld.Deliver((int)ProtocolType.SC_DONATE_TO_GUILD, new SCDonateToGuild { guild_level = 3, guild_exp = 40 });
        Assert.Equal(40u, Guild.GetDonateResult().guild_exp);
        // This error code maps to the already-donated notice.
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_Contribution, (int)EErrorCode.Contribution_HasNoCachetxe);
        Assert.Equal(ConstString.UI_Guild_HasDonation, m_kWorld.LastNotice());
        Guild.OnReqMemberInfo();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_MEMBER_INFO, 1));
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_MEMBER_INFO, new SCGuildMemberInfo { member_self = new GuildMemberInfo { cur_contribution = 12 } });
        // The donation count comes from the player's own member entry, cur_contribution, in the
        // member info reply: 12 here.
        Assert.Equal(12, Guild.GetDonateNum());

        Guild.OnReqTechList();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GET_GUILD_TECH, 1));
        m_kWorld.Deliver((int)ProtocolType.SC_GET_GUILD_TECH, new SCGetGuildTech { guild_tech_level = 4 });
        Assert.Equal(4u, Guild.GetTechList().guild_tech_level);

        Guild.OnReqGuildActivity();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GUILD_ACTIVITY_INFO, 1));
        m_kWorld.Deliver((int)ProtocolType.SC_GUILD_ACTIVITY_INFO, new SCGuildActivityInfo { jubaopen_member_count = 6 });
        Assert.Equal(6u, Guild.GetGuildActivity().jubaopen_member_count);

        int nCornucopia = Dirty(DataTypeIndex.DTI_GuildCornucopia);
        // Investing orders and taking the reward go out as two separate requests.
        Guild.OnReqUseOrder();
        Guild.OnReqReward();
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_INVEST_JUNLING_JUBAOPEN, 1));
        Assert.Single(m_kWorld.Requests<GameEvent>(ProtocolType.CS_REQ_GAIN_REWARD_JUBAOPEN, 1));
        // Only the success code raises the cornucopia counter.
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_Cornucopia, (int)EErrorCode.CornucopiaSuccess);
        Assert.Equal(nCornucopia + 1, Dirty(DataTypeIndex.DTI_GuildCornucopia));
        // The last two ints choose the text: a second value of 0 gives notice 05 with the first
        // value, and 2 gives notice 03 with both values (30 and 2).
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_CornucopiaReward, (int)EErrorCode.CornucopiaRewardSuccess, 30, 0);
        Assert.Equal(string.Format(ConstString.UI_Guild_CornucopiaNotice05, 30), m_kWorld.LastNotice());
        m_kWorld.Event(GameEvent.GE_EventTypes.ET_CornucopiaReward, (int)EErrorCode.CornucopiaRewardSuccess, 30, 2);
        Assert.Equal(string.Format(ConstString.UI_Guild_CornucopiaNotice03, 30, 2), m_kWorld.LastNotice());
    }

    [Fact]
    public void GuildSceneIsTheDayOrNightOneAndQuittingGoesBack()
    {
        // LVL_Start is set as the scene to return to, so quitting later can be checked against it.
        SYSInfoSystem.Instance().SetLastScene(ELevel.LVL_Start);
        // Hours 6 through 18 inclusive give the day scene, any other hour the night one, following
        // the rule the guild scene is expected to keep.
        ELevel eExpected = DateTime.Now.Hour >= 6 && DateTime.Now.Hour <= 18 ? ELevel.LVL_Guild_Day : ELevel.LVL_Guild_Night;
        Guild.EnterGuildScene();
        // Scene loads run as coroutines on the Game object, so the engine is stepped until loading
        // ends, at most 50 rounds.
        Assert.True(EngineHost.RunUntil(() => !Game.Instance().IsLoadingScene(), 50));
        Assert.Equal(eExpected, Game.Instance().GetCurScene());
        // The level loaded in the engine has the same index as the ELevel value.
        Assert.Equal((int)eExpected, Application.loadedLevel);

        // Entering again from the guild scene keeps the scene to go back to.
        Guild.EnterGuildScene(true);
        Assert.True(EngineHost.RunUntil(() => !Game.Instance().IsLoadingScene(), 50));
        // The quit reply also takes the player out of the guild scene, back to the scene set at
        // the start.
        m_kWorld.Deliver((int)ProtocolType.SC_QUIT_GUILD, new GameEvent());
        Assert.True(EngineHost.RunUntil(() => !Game.Instance().IsLoadingScene(), 50));
        Assert.Equal(ELevel.LVL_Start, Game.Instance().GetCurScene());
    }
}

/// <summary>
/// The client for the guild and guild war tests: ClientWorld (Game's own start once in the
/// process, a fresh engine world on a copy of the shipped data and a fresh game server stand-in per
/// test), with a Game object that runs coroutines (scene loads), and missing string table keys
/// reading as their names so texts can be told apart.
/// </summary>
internal sealed class GuildWorld : IDisposable
{
    /// <summary>
    /// Application.dataPath as it stands right after ClientWorld.Start; tables are written under it
    /// and it is deleted on Dispose.
    /// </summary>
    readonly string m_strDir;

    public GuildWorld()
    {
        ClientWorld.Start();
        m_strDir = Application.dataPath;
        // Game.Instance() is null only when no Game object survived the last reset; otherwise the
        // existing one is kept.
        if (Game.Instance() == null)
        {
            // The engine keeps the Game object for the whole run; the stand-in's Reset destroyed it.
            // A disabled one takes its place (its coroutines run) without starting the client again.
            Game kGame = new GameObject("Game").AddComponent<Game>();
            kGame.enabled = false;
            // IsInitialized has no public setter, so it is set through reflection to mark the new
            // Game as already started.
            typeof(Game).GetProperty("IsInitialized").SetValue(kGame, true);
            Assert.True(kGame.GetNetMsgSender().Connect("127.0.0.1", ClientWorld.Server.Port));
        }
        // Turned on for the test and off again in Dispose.
        SYSServerSystem.Instance().BeConnectLan = true;
    }

    public string Dir { get { return m_strDir; } }

    /// <summary>
    /// The order matters: the flag is reset while the systems still exist, then the world is
    /// stopped, then the data directory and everything under it are deleted.
    /// </summary>
    public void Dispose()
    {
        SYSServerSystem.Instance().BeConnectLan = false;
        ClientWorld.Stop();
        Directory.Delete(Dir, true);
    }

    public List<T> Requests<T>(sanguoprotocol.ProtocolType eType, int nCount)
    {
        return ClientWorld.Requests<T>(eType, nCount);
    }

    /// <summary>
    /// Hands a server message of the given type to the client as the network would; the type is a
    /// plain int, so raw numbers and protocol values both work.
    /// </summary>
    public void Deliver(int iType, object kMsg)
    {
        ClientWorld.Deliver(iType, kMsg);
    }

    /// <summary>
    /// A game event (message SYSEventSystem.GAME_EVENT_MSG) with int parameters, then string parameters.
    /// </summary>
    public void Event(GameEvent.GE_EventTypes eType, params object[] arrParams)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = (int)eType;
        // The parameters keep their order within each kind: ints go to intparam and strings to
        // strparam. A null is added as a null string, and any other type throws on the cast.
        foreach (object kParam in arrParams)
        {
            if (kParam is int)
                kEvent.intparam.Add((int)kParam);
            else
                kEvent.strparam.Add((string)kParam);
        }
        Deliver(SYSEventSystem.GAME_EVENT_MSG, kEvent);
    }

    public string LastNotice()
    {
        List<string> kNotices = SYSInfoSystem.Instance().m_kUIMessageNotices;
        // Null when no notice has been shown yet, otherwise the most recent one.
        return kNotices.Count == 0 ? null : kNotices[kNotices.Count - 1];
    }

    /// <summary>
    /// Writes a config table (three header lines, then the rows, scrambled as the loaders expect)
    /// and loads it again through the table's own loader.
    /// </summary>
    public void Table(string strName, params string[] arrRows)
    {
        // One 'c' per field of the first row, comma-joined: a row "1,1,300" gives "c,c,c". At
        // least one row is needed, since arrRows[0] is read.
        string strHeader = string.Join(",", new string('c', arrRows[0].Split(',').Length).ToCharArray());
        // Three copies of the header, then the rows, every line ending in a newline.
        char[] arrChars = (string.Join("\n", new[] { strHeader, strHeader, strHeader }) + "\n" + string.Join("\n", arrRows) + "\n").ToCharArray();
        // Each character is XORed with 0xFF, and the result is written as UTF-8 under
        // CSV/<name>.bytes.
        for (int i = 0; i < arrChars.Length; i++)
            arrChars[i] = (char)(arrChars[i] ^ 0xFF);
        File.WriteAllBytes(Path.Combine(Dir, "CSV", strName + ".bytes"), Encoding.UTF8.GetBytes(new string(arrChars)));
        // The table class has the same name as the file and is looked up in Game's assembly.
        Type kType = typeof(Game).Assembly.GetType(strName);
        // Clearing the cached instance makes the next Instance() call load the file again rather
        // than keep an older table.
        kType.GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        MethodInfo kPreloaded = kType.GetMethod("IsAssetPreloaded");
        // The engine is stepped until the loader reports the asset preloaded, at most 10 rounds;
        // after that Instance() builds the table from the new file.
        Assert.True(EngineHost.RunUntil(() => (bool)kPreloaded.Invoke(null, null), 10));
        kType.GetMethod("Instance").Invoke(null, null);
    }
}
