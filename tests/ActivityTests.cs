// Tests of the activities: the activities the server opens built from their table rows, the
// card activities' join, mode and draw result, the yellow battle's replies, the rich card, the
// recharge activities (luna card, recharge back) with their refusals, the equipment screen and its
// refusals, the rebate rewards and the invite-friend page, the login reward and extra reward pages,
// the challenge activity's kingdoms on the boss challenge screen, the lottery stone's draw and the
// activity prompt in the city. Activity replies are game events of type 15, the type the CR gold
// card screen waits on.
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so every test runs between this constructor's
/// ClientWorld.Start and Dispose's ClientWorld.Stop.
/// </summary>
public class ActivityTests : IDisposable
{
    /// <summary>
    /// Reply stamps this type on every GameEvent it delivers, which marks the event as an activity
    /// reply.
    /// </summary>
    const int ACTIVITY_EVENT = 15;

    public ActivityTests()
    {
        ClientWorld.Start();
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    // The activity table's rows, then the server's list of open activities (message 902).
    static void OpenActivities(string[] arrRows, params int[] arrIdAndType)
    {
        // The rows go in before the 902 list so that each listed id finds its row. In the first
        // test 9199 has no row, and it comes out as plain SYSAcivityBase.
        SystemsWorld.Table<CSVActivity>(arrRows);
        ActivityInfo kInfo = new ActivityInfo();
        // Reads arrIdAndType as id and type pairs. The i + 1 bound drops an odd last value, so
        // (9101, 2, 9102) gives one entry.
        for (int i = 0; i + 1 < arrIdAndType.Length; i += 2)
        {
            kInfo.kActivityInfo.Add(new ActivityInfoData { iID = arrIdAndType[i], iType = arrIdAndType[i + 1] });
        }
        ClientWorld.Deliver(902, kInfo);
    }

    static T Activity<T>(int nId) where T : SYSAcivityBase
    {
        // Assert.IsType fails unless the activity's type is exactly T and not a subclass, and it
        // returns the activity cast to T.
        return Assert.IsType<T>(Singleton<SYSActivitySystem>.Instance().GetAcivity(nId));
    }

    /// <summary>
    /// Builds intparam as the id followed by arrInts, so Reply(9202, null, 5, 3, 30, 65) delivers
    /// 9202, 5, 3, 30, 65.
    /// </summary>
    static void Reply(int nId, List<string> kStrings, params int[] arrInts)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = ACTIVITY_EVENT;
        kEvent.intparam.Add(nId);
        kEvent.intparam.AddRange(arrInts);
        // When kStrings is null, no strings are added.
        if (kStrings != null)
        {
            kEvent.strparam.AddRange(kStrings);
        }
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kEvent);
    }

    static List<List<int>> Sent(int nCount)
    {
        // Gathers the client's activity requests, passing nCount to ClientWorld.Requests, and
        // keeps only their intparam lists. Tests can then compare plain int lists in the order the
        // requests were sent.
        return ClientWorld.Requests<GameEvent>(ProtocolType.CS_ACTIVITY_EVENT, nCount).ConvertAll(e => e.intparam);
    }

    [Fact]
    public void ActivitiesTheServerOpensAreBuiltFromTheirRowsAndCloseWhenItDropsThem()
    {
        // Five rows for six id and type pairs; the last pair, 9199, has no row.
        OpenActivities(new[] {
            TableFile.Row(31, 0, 9101, 1, 2, 18, 1, 23, "week", 27, "sword"),
            TableFile.Row(31, 0, 9102, 1, 5808, 28, "bow"),
            TableFile.Row(31, 0, 9103, 1, 3, 27, "daily"),
            TableFile.Row(31, 0, 9104, 1, 16, 13, 3),
            TableFile.Row(31, 0, 9106, 1, 8, 13, 3, 14, 4, 22, 50) },
            9101, 2, 9102, 5808, 9103, 3, 9104, 16, 9106, 8, 9199, 4);
        ActivityAsset kAsset = new ActivityAsset();
        // Message 903 carries the player's params for 9101, and these back the IsGotOneCard check
        // below.
        kAsset.kActivityAsset.Add(new ActivityPlayerData { iID = 9101, iParam = { 100, 40, 0, 0 } });
        ClientWorld.Deliver(903, kAsset);
        // One frame passes before the checks read the activities.
        EngineHost.Frame();

        SYSActivitySystem kSystem = Singleton<SYSActivitySystem>.Instance();
        Assert.Equal("week", Activity<SYSActivityGoldCard>(9101).m_strTime);
        Assert.Equal("sword", Activity<SYSActivityGoldCard>(9101).GetCardDes(0));
        Assert.True(Activity<SYSActivityGoldCard>(9101).IsGotOneCard());
        Assert.Equal("bow", Activity<SYSActivityCRGoldCard>(9102).GetCardDes(1));
        Assert.Equal("daily", Activity<SYSActivityLoginReward>(9103).m_strTime);
        Assert.Equal(new List<int> { 2 }, Activity<SYSActivityChallenge>(9104).GetActivityState());
        Assert.Equal(1, Activity<SYSActivityExtraReward>(9106).GetLotTypeState(4));
        Assert.Equal(50, Activity<SYSActivityExtraReward>(9106).GetRewardNum());
        // Uses GetType rather than Activity<T>, because the rowless 9199 is expected to be the
        // base class itself.
        Assert.Equal(typeof(SYSAcivityBase), kSystem.GetAcivity(9199).GetType());
        Assert.True(kSystem.IsActivtiyOpen(9106));
        Assert.Contains(9199, kSystem.GetOpenActivity());

        // The server's list is the whole truth: what it leaves out closes.
        ActivityInfo kInfo = new ActivityInfo();
        kInfo.kActivityInfo.Add(new ActivityInfoData { iID = 9101, iType = 2 });
        // This second list names only 9101, so 9106 from the first list must close.
        ClientWorld.Deliver(902, kInfo);
        EngineHost.Frame();
        Assert.True(kSystem.IsActivtiyOpen(9101));
        Assert.False(kSystem.IsActivtiyOpen(9106));
        Assert.DoesNotContain(9106, kSystem.GetOpenActivity());
    }

    [Fact]
    public void CardActivitiesJoinChooseAModeAndTakeTheDrawResult()
    {
        // Type 2 makes a SYSActivityGoldCard and type 5808 a SYSActivityCRGoldCard, as the casts
        // below require.
        OpenActivities(new[] { TableFile.Row(31, 0, 9201, 1, 2), TableFile.Row(31, 0, 9202, 1, 5808) }, 9201, 2, 9202, 5808);
        SYSActivityGoldCard kGold = Activity<SYSActivityGoldCard>(9201);
        SYSActivityCRGoldCard kCR = Activity<SYSActivityCRGoldCard>(9202);

        Singleton<SYSActivitySystem>.Instance().JoinActivity(9202);
        kGold.SelectCardDifficulty(1, EActivityGoldCardBattleMode.BM_Medium);
        kCR.SelectCardDifficulty(3, EActivityCRGoldCardBattleMode.BM_Hard);
        // Requests come in call order: first the join as [9202, 0], then each choice as [id, 1,
        // first argument, mode].
        Assert.Equal(new[] {
            new List<int> { 9202, 0 },
            new List<int> { 9201, 1, 1, (int)EActivityGoldCardBattleMode.BM_Medium },
            new List<int> { 9202, 1, 3, (int)EActivityCRGoldCardBattleMode.BM_Hard } }, Sent(3));
        // Joining also makes 9202 the current activity.
        Assert.Equal(9202, Singleton<SYSActivitySystem>.Instance().GetCurrentActivityID());

        // After the type 5, the ints are read back as card index, original percent and current
        // percent. They are 3, 30 and 65 here, and 1, 10 and 20 for 9201.
        Reply(9202, null, 5, 3, 30, 65);
        Reply(9201, null, 5, 1, 10, 20);
        Assert.Equal(65, kCR.GetResult().m_nCurPercent);
        Assert.Equal(3, kCR.GetResult().m_nCardIndex);
        Assert.Equal(10, kGold.GetResult().m_nOriPercent);
        // DeleteResult clears the kept result, so GetResult then gives null.
        kCR.DeleteResult();
        Assert.Null(kCR.GetResult());
    }

    [Fact]
    public void YellowBattleSendsItsRequestsAndKeepsWhatItsRepliesTell()
    {
        // The NPC row opens Zhangmancheng for the IsNpcOpen check below. Notice row 7's format
        // takes a name and a number.
        SystemsWorld.Table<CSVYellowBattleNPCOpen>(TableFile.Row(4, 0, (int)EActivityYellowBattleNPC.YBNPC_Zhangmancheng, 1, 600));
        SystemsWorld.Table<CSVYellowBattleNotice>(TableFile.Row(3, 0, 7, 2, "{0} took {1}"));
        OpenActivities(new[] { TableFile.Row(31, 0, 9301, 1, 5) }, 9301, 5);
        SYSActivityYellowBattle kBattle = Activity<SYSActivityYellowBattle>(9301);
        kBattle.SetUIOpen(true);

        Singleton<SYSActivitySystem>.Instance().JoinActivity(9301);
        kBattle.SendJoinReq(2);
        // The join sends [9301, 1], and SendJoinReq(2) sends type 2 with its argument.
        Assert.Equal(new[] { new List<int> { 9301, 1 }, new List<int> { 9301, 2, 2 } }, Sent(2));

        // The ENTER reply's 500 and 40 come back as the zhanli and the fatigue, and after it
        // GetFirstEnter is true.
        Reply(9301, null, SYSActivityYellowBattle.YB_MSG_ENTER, 500, 40, 7, 0);
        // JOIN's first int, 3, becomes the battle level.
        Reply(9301, null, SYSActivityYellowBattle.YB_MSG_JOIN, 3, 4);
        // A players rank reply. The checks read index 1 as "liu" and index 2 as having 9 kills.
        Reply(9301, new List<string> { "liu", "guan" }, SYSActivityYellowBattle.YB_MSG_RANK, (int)YellowBattleRank.EPlayers, 12, 9);
        // Notices count only while the player is in the battle.
        Reply(9301, new List<string> { "zhang" }, SYSActivityYellowBattle.YB_MSG_NOTICE, 7, 30);
        Assert.Equal(string.Empty, kBattle.GetNoticeFront());
        kBattle.SetInYellowBattle(true);
        // Notice 7 fills its "{0} took {1}" with the string "zhang" and the int 30, which gives
        // "zhang took 30".
        Reply(9301, new List<string> { "zhang" }, SYSActivityYellowBattle.YB_MSG_NOTICE, 7, 30);

        Assert.Equal(500, kBattle.GetActivityZhanli());
        Assert.Equal(40, kBattle.GetPlayerInfo().m_nFatigue);
        Assert.True(kBattle.GetFirstEnter());
        Assert.True(kBattle.IsNpcOpen(EActivityYellowBattleNPC.YBNPC_Zhangmancheng));
        Assert.Equal(3, kBattle.GetBattleLevel());
        Assert.Equal("liu", kBattle.GetRankPlayers()[1].m_sName);
        Assert.Equal(9, kBattle.GetRankPlayers()[2].m_nKilledWarriors);
        Assert.Equal("zhang took 30", kBattle.GetNoticeFront());
        // Removing the only queued notice leaves the front empty again.
        kBattle.RemoveNoticeFront();
        Assert.Equal(string.Empty, kBattle.GetNoticeFront());
    }

    [Fact]
    public void RichCardEntryIsRefusedWithoutOrdersAndItsStartTellsTheLuck()
    {
        OpenActivities(new[] { TableFile.Row(31, 0, 9401, 1, 1) }, 9401, 1);
        SYSAcivityRichCard kRich = Activity<SYSAcivityRichCard>(9401);
        // Refusals are posted as text to this list. Clearing it first means only this test's
        // notices are compared.
        List<string> kNotices = SYSInfoSystem.Instance().m_kUIMessageNotices;
        kNotices.Clear();

        Singleton<SYSActivitySystem>.Instance().JoinActivity(9401);
        // Joining the rich card sends a single request of the enter type.
        Assert.Equal(new List<int> { 9401, (int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_ENTER }, Assert.Single(Sent(1)));
        // An enter reply of -1 posts the orders notice and leaves the level at 0.
        Reply(9401, null, (int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_ENTER, -1);
        Assert.Equal(new List<string> { ConstString.MilitaryOrdersNotEnough }, kNotices);
        Assert.Equal(0, kRich.GetLevel());

        // START carries a luck of 8 and a ratio in thousandths, so 1250 reads back as 1.25f.
        Reply(9401, null, (int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_START, 8, 1250);
        Assert.Equal(8, kRich.GetLuckNum());
        Assert.Equal(1.25f, kRich.GetZhanRatio());
    }

    [Fact]
    public void LunaCardBuyIsRefusedOutOfItsPeriodOrWhenPaidAndRechargeBackReadsItsTier()
    {
        // Rows for goods 61 and 62; good 62 is the one CanRechargeBack asks about below.
        SystemsWorld.Table<CSVShopMoney>(TableFile.Row(13, 0, 61, 3, (int)SdkSource.CR_Japanese_GooglePlay, 12, 1), TableFile.Row(13, 0, 62, 7, 30));
        // 9501 names its good by the string "61", which GetGoodID reads back. 9502 lists its tiers
        // as "20|30".
        OpenActivities(new[] { TableFile.Row(31, 0, 9501, 1, 14, 26, "61"), TableFile.Row(31, 0, 9502, 1, 15, 26, "20|30") }, 9501, 14, 9502, 15);
        SYSActivityLunaCard kLuna = Activity<SYSActivityLunaCard>(9501);
        List<string> kNotices = SYSInfoSystem.Instance().m_kUIMessageNotices;
        kNotices.Clear();
        Assert.Equal(61, kLuna.GetGoodID());

        SCLunaCardAsset kCards = new SCLunaCardAsset();
        kCards.kLunaCardDatas.Add(new SCLunaCardData { iActivityID = 9501, iBuyEndTime = 1 });
        // An end time of 1 puts the buy period in the past, so the first request is refused with
        // out_of_buy_period.
        ClientWorld.Deliver(63, kCards);
        kLuna.RequestBuyLunaCard();
        // The same asset is changed and sent again. An end time of int.MaxValue keeps the period
        // open, and bPaid turns the second refusal into luna_card_in_cd.
        kCards.kLunaCardDatas[0].iBuyEndTime = int.MaxValue;
        kCards.kLunaCardDatas[0].bPaid = true;
        ClientWorld.Deliver(63, kCards);
        kLuna.RequestBuyLunaCard();
        // Each refused request posts one notice, in the order the requests were made.
        Assert.Equal(new List<string> { ConstString.out_of_buy_period, ConstString.luna_card_in_cd }, kNotices);

        // Good 62 is tier 30, the second of the activity's tiers: bit 1 of the flags.
        SYSActivityNormalRechargeBack kBack = Activity<SYSActivityNormalRechargeBack>(9502);
        SCRechargeBackAsset kFlags = new SCRechargeBackAsset();
        // Byte 2 is binary 10, with only bit 1 set, so tier 30 may come back. Byte 1 sets only bit
        // 0, tier 20's bit, so good 62 may not.
        kFlags.bitFlag = new byte[] { 2 };
        ClientWorld.Deliver(61, kFlags);
        Assert.True(kBack.CanRechargeBack(62));
        kFlags.bitFlag = new byte[] { 1 };
        ClientWorld.Deliver(61, kFlags);
        Assert.False(kBack.CanRechargeBack(62));
    }

    [Fact]
    public void EquipmentScreenShowsTheChosenModeAndRefusesABattleWithoutChancesOrOnceClosed()
    {
        // The pipe strings hold one part per mode. The first mode shows a limit of 100, and hard
        // shows 300 with a count of 9 taken from "0 9 0".
        OpenActivities(new[] { TableFile.Row(31, 0, 9801, 1, 17, 13, 2, 14, 41, 16, 43, 26, "0 1 0|0 1 0|0 2 0", 27, "0 3 0|0 6 0|0 9 0", 28, "supplies", 29, "100|200|300") }, 9801, 17);
        GameObject kAssets = new GameObject("assets");
        // The template sits under an inactive parent. FindObjectOfType skips inactive objects, so
        // it finds only the shown copy.
        kAssets.SetActive(false);
        Widgets.Fill(ClientWorld.Child(kAssets, "UI_Activity_Equipment_Prefab").AddComponent<UIActivityEquipment>());
        // Both prefab paths are registered before the join that opens the screen.
        EngineHost.RegisterPrefab("UI/UI_Activity_Equipment_Prefab", kAssets.transform.GetChild(0).gameObject);
        EngineHost.RegisterPrefab("UI/UI_TITLE_Prefab", new GameObject("UI_TITLE_Prefab"));
        List<string> kNotices = SYSInfoSystem.Instance().m_kUIMessageNotices;
        kNotices.Clear();

        Singleton<SYSActivitySystem>.Instance().JoinActivity(9801);
        // Joining 9801 opens the equipment screen, and a frame passes before the screen is looked
        // up.
        EngineHost.Frame();
        UIActivityEquipment kScreen = UnityEngine.Object.FindObjectOfType<UIActivityEquipment>();
        Assert.Equal("supplies", kScreen.m_kLabName.text);
        Assert.Equal(ConstString.UI_WarEquipment_Zhanli + "100", kScreen.m_kLabLimit.text);
        // Notify sends OnClick to the hard button, as a click would.
        UICamera.Notify(kScreen.m_kBtnHard, "OnClick", null);
        Assert.Equal(ConstString.UI_WarEquipment_Zhanli + "300", kScreen.m_kLabLimit.text);
        Assert.Equal("X  9", kScreen.m_kLabResCount.text);

        EquipmentActivityAsset kUsed = new EquipmentActivityAsset();
        kUsed.Data.Add(new EquipmentActivityData { ActivityID = 9801, Count = 2 });
        // Once message 87 reports a count of 2 for 9801, the battle click is refused with the
        // no-chance notice.
        ClientWorld.Deliver(87, kUsed);
        UICamera.Notify(kScreen.m_kBtnBattle, "OnClick", null);
        // An empty 902 list closes every activity, so the next click gets the closed notice
        // instead.
        ClientWorld.Deliver(902, new ActivityInfo());
        UICamera.Notify(kScreen.m_kBtnBattle, "OnClick", null);
        Assert.Equal(new List<string> { ConstString.UI_WarEquipment_No_Chance, ConstString.UI_WarEquipment_Activity_Close }, kNotices);
    }

    [Fact]
    public void RebateReadsItsStepsAndHandsTheRewardedStepToItsScreen()
    {
        // Step thresholds of 100 and 300 and two box names for activity 9601.
        OpenActivities(new[] { TableFile.Row(31, 0, 9601, 1, 9, 15, 2, 16, 100, 17, 300, 28, "box1|box2") }, 9601, 9);
        SYSActivityAccumulation kRebate = Activity<SYSActivityAccumulation>(9601);
        List<int> kRewarded = new List<int>();
        // The callback records the step and reward values it is handed, in that order.
        kRebate.m_kOnRewarded = (s, r) => { kRewarded.Add(s); kRewarded.Add(r); };

        // A REWARDED reply's 1 and 4 reach m_kOnRewarded as step 1 and reward 4.
        Reply(9601, null, (int)SYSActivityAccumulation.ACTIVITYEVENTTYPE.EVENT_TYPE_REWARDED, 1, 4);

        Assert.Equal(new List<int> { 1, 4 }, kRewarded);
        Assert.Equal(2, kRebate.GetStepNum());
        // Steps are indexed from 0, so step 1's threshold is 300.
        Assert.Equal(300, kRebate.GetStepThreshold(1));
        Assert.Equal(new List<string> { "box1", "box2" }, kRebate.GetTreasureBoxNames());
    }

    [Fact]
    public void InviteFriendPageShowsEachRewardsStateAndClaimsAReachedOne()
    {
        SystemsWorld.Table<CSVInviteConfig>(TableFile.Row(7, 0, 1, 2, 1), TableFile.Row(7, 0, 2, 2, 3), TableFile.Row(7, 0, 3, 2, 5));
        // Only the table row for 9701 is loaded; no open list is delivered here.
        SystemsWorld.Table<CSVActivity>(TableFile.Row(31, 0, 9701, 1, 7));
        InviteAesst kInvites = new InviteAesst();
        // One state per reward row: MAX_INVITE_COUNT shows the done mark, 4 shows the confirm
        // button and 2 shows neither, as the checks below expect.
        kInvites.iInviteState.AddRange(new[] { UIActivityInviteFriend.MAX_INVITE_COUNT, 4, 2 });
        ClientWorld.Deliver(467, kInvites);

        // The page is built by hand: a grid, an id label, and one row template with its confirm
        // button, label and done mark.
        GameObject kPage = new GameObject("invite");
        UIActivityInviteFriend kScreen = kPage.AddComponent<UIActivityInviteFriend>();
        kScreen.m_kGrid = ClientWorld.Child(kPage, "grid").AddComponent<UIGrid>();
        kScreen.m_kLabMyID = ClientWorld.Child(kPage, "id").AddComponent<UILabel>();
        GameObject kRow = ClientWorld.Child(kPage, "row");
        kScreen.m_kItem = kRow.AddComponent<UIActivityInviteFriendItem>();
        kScreen.m_kItem.m_kBtnConfirm = ClientWorld.Child(kRow, "confirm");
        kScreen.m_kItem.m_kLabDes = ClientWorld.Child(kRow, "des").AddComponent<UILabel>();
        kScreen.m_kItem.m_kObjSuccess = ClientWorld.Child(kRow, "done");

        // The template row is a child of the page, not of the grid, so the three rows found below
        // are all made by SetData.
        kScreen.SetData(9701);

        UIActivityInviteFriendItem[] arrRows = kScreen.m_kGrid.GetComponentsInChildren<UIActivityInviteFriendItem>();
        Assert.Equal(3, arrRows.Length);
        Assert.True(arrRows[0].m_kObjSuccess.activeSelf);
        Assert.False(arrRows[0].m_kBtnConfirm.activeSelf);
        Assert.True(arrRows[1].m_kBtnConfirm.activeSelf);
        Assert.Equal(string.Format(ConstString.UI_INVITE_STETE, 3, 3), arrRows[1].m_kLabDes.text);
        Assert.False(arrRows[2].m_kBtnConfirm.activeSelf);
        Assert.False(arrRows[2].m_kObjSuccess.activeSelf);

        UICamera.Notify(arrRows[1].m_kBtnConfirm, "OnClick", null);
        // The claim goes out as a game event rather than an activity request, and it carries 1 for
        // the second row.
        GameEvent kClaim = Assert.Single(ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
        Assert.Equal(GameEventID.GE_InviteAwardReq, kClaim.eventtype);
        Assert.Equal(new List<int> { 1 }, kClaim.intparam);
    }

    [Fact]
    public void LoginRewardPageSpellsItsValuesInDigitsAndExtraRewardPageShowsItsDrawsAndReward()
    {
        // 9901 is a login reward whose 1200 and 1000000 come back as the first and third digit
        // sets. 9902 is an extra reward whose 30 and 50 fill the draw and reward labels.
        OpenActivities(new[] { TableFile.Row(31, 0, 9901, 1, 3, 13, 1200, 14, 35, 15, 1000000, 23, "daily"),
            TableFile.Row(31, 0, 9902, 1, 8, 13, 30, 14, 4, 21, 2, 22, 50) }, 9901, 3, 9902, 8);
        UIActivityPageLoginReward kLogin = new GameObject("login").AddComponent<UIActivityPageLoginReward>();
        Widgets.Fill(kLogin);
        UIExtraRewardEnter kExtra = new GameObject("extra").AddComponent<UIExtraRewardEnter>();
        Widgets.Fill(kExtra);

        kLogin.SetData(9901);
        kExtra.SetActivity(9902);
        Assert.True(kLogin.gameObject.activeSelf);
        Assert.Equal("daily", kLogin.m_kLabTime.text);
        // 1200 shows as the sprites 1, 2, 0 and 0, and the fifth digit is hidden.
        Assert.Equal(new[] { "One1_Tex", "Two2_Tex", "Zero0_Tex", "Zero0_Tex" }, Array.ConvertAll(kLogin.m_kSprValue1, k => k.spriteName)[0..4]);
        Assert.False(kLogin.m_kSprValue1[4].gameObject.activeSelf);
        // A value past six digits shows a single zero.
        Assert.Equal("Zero0_Tex", kLogin.m_kSprValue3[0].spriteName);
        Assert.False(kLogin.m_kSprValue3[1].gameObject.activeSelf);
        Assert.Equal("30", kExtra.m_kLabLotCount.text);
        Assert.Equal("50", kExtra.m_kLabRewardNum.text);

        // Another type's activity hides the login page with its digits and leaves the extra page as it was.
        kLogin.SetData(9902);
        // Handing the extra page a login reward activity leaves its labels as they were.
        kExtra.SetActivity(9901);
        Assert.False(kLogin.gameObject.activeSelf);
        Assert.False(kLogin.m_kSprValue1[0].gameObject.activeSelf);
        Assert.Equal("30", kExtra.m_kLabLotCount.text);
    }

    [Fact]
    public void ChallengeActivityForAllKingdomsMarksEachKingdomOnTheBossChallengeScreen()
    {
        OpenActivities(new[] { TableFile.Row(31, 0, 9903, 1, 16, 13, 1) }, 9903, 16);
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        UIChallenge kTemplate = ClientWorld.Child(kAssets, "UI_Challenge_Prefab").AddComponent<UIChallenge>();
        // The template gets four buttons, four backgrounds and four icons, one for each kingdom
        // the screen marks.
        kTemplate.m_kButton = new GameObject[4];
        kTemplate.m_kButtonBg = new GameObject[4];
        kTemplate.m_kBtnIcon = new GameObject[4];
        Widgets.Fill(kTemplate);
        // Every icon starts inactive, so the check below passes only if the screen turns all four
        // on.
        Array.ForEach(kTemplate.m_kBtnIcon, k => k.SetActive(false));
        kTemplate.m_kJueXingGrid.AddComponent<UIGrid>();
        kTemplate.m_kDuoTianGrid.AddComponent<UIGrid>();
        Widgets.Fill(kTemplate.m_kItem.AddComponent<UIChallengeBaseItem>());
        kTemplate.m_kItem.AddComponent<UIDragPanelContents>();
        // The challenge screen, title, portrait and star effect prefabs are all registered before
        // ShowUI opens the screen.
        EngineHost.RegisterPrefab("UI/UI_Challenge_Prefab", kTemplate.gameObject);
        GameObject kTitle = ClientWorld.Child(kAssets, "UI_TITLE_Prefab");
        Widgets.Fill(kTitle.AddComponent<UITitle>());
        EngineHost.RegisterPrefab("UI/UI_TITLE_Prefab", kTitle);
        UIPortraitById kPortrait = ClientWorld.Child(kAssets, "UIPortrait_Prefab").AddComponent<UIPortraitById>();
        Widgets.Fill(kPortrait);
        kPortrait.m_kUIPortrait.m_kPortrait.AddComponent<UITexture>();
        kPortrait.m_kUIPortrait.m_kOutline.AddComponent<UISprite>();
        EngineHost.RegisterPrefab("UI/UIPortrait_Prefab", kPortrait.gameObject);
        EngineHost.RegisterPrefab("UI/Star_FX_ouline_Prefab", ClientWorld.Child(kAssets, "Star_FX_ouline_Prefab"));
        // The scene also gets a camera tagged MainCamera before the screen opens.
        new GameObject("city camera").AddComponent<Camera>().gameObject.tag = "MainCamera";

        Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_BOSS_CHALLENGE);
        EngineHost.Frame();

        UIChallenge kScreen = UnityEngine.Object.FindObjectOfType<UIChallenge>();
        // All four icons being active means the challenge for all kingdoms marked each one.
        Assert.All(kScreen.m_kBtnIcon, k => Assert.True(k.activeSelf));
    }

    static void LotteryAssets(int nTickets, int nDailyCount)
    {
        // Sends the player's assets as message 22 with money fixed at 1000, so only the tickets
        // and today's draw count differ between calls.
        SCDataMyAssets kAssets = new SCDataMyAssets();
        kAssets.nMoney = 1000;
        kAssets.nLotteryStoneTicket = nTickets;
        kAssets.nDailyLotteryStoneCount = nDailyCount;
        ClientWorld.Deliver(22, kAssets);
    }

    [Fact]
    public void LotteryStoneCostsByTodaysDrawsSendsADrawShowsItsRewardAndRefusesWhenTodaysDrawsAreUsed()
    {
        // Money and ticket costs alike in each row, so the cost reads the same with or without harmonizing.
        SystemsWorld.Table<CSVActivityLotStoneConsume>("0,10,2,0,2,0", "1,50,3,0,3,0", "2,100,4,0,4,0", "3,200,5,0,5,0", "4,300,6,0,6,0", "5,500,7,0,7,0");
        OpenActivities(new[] { TableFile.Row(31, 0, 9904, 1, 6, 13, 100) }, 9904, 6);
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        Widgets.Fill(ClientWorld.Child(kAssets, "UI_LotteryStone_Prefab").AddComponent<UILotteryStone>());
        EngineHost.RegisterPrefab("UI/UI_LotteryStone_Prefab", kAssets.transform.GetChild(0).gameObject);
        new GameObject("city camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
        List<string> kNotices = SYSInfoSystem.Instance().m_kUIMessageNotices;
        kNotices.Clear();
        // 40 of today's 500 draws used: the second row's cost.
        LotteryAssets(5, 460);

        Singleton<SYSActivitySystem>.Instance().JoinActivity(9904);
        EngineHost.Frame();
        UILotteryStone kScreen = UnityEngine.Object.FindObjectOfType<UILotteryStone>();
        // A cost of 3 is the second row's, and the ticket label shows the 5 tickets that were
        // sent.
        Assert.Equal("3", kScreen.m_kLabCost.text);
        Assert.Equal("5", kScreen.m_kLabTicket.text);

        UICamera.Notify(kScreen.m_kBtnOnce, "OnClick", null);
        Assert.Equal(new List<int> { 9904, 1, 1 }, Assert.Single(Sent(1)));
        // A type 1 reply is a draw, and its reward kind and amount, gold and 300, fill the result
        // label.
        Reply(9904, null, 1, 2, 4, (int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_GOLD, 300);
        Assert.Equal(ConstString.GoldCoin + " x300", kScreen.m_kLabResult.text);
        // A reward reply carries no draw to show.
        Reply(9904, null, (int)ACTIVITY_EVENT_STONE_LOTTERY_TYPE.AST_PLAY_REWARD, 0, 0, (int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_SILVER, 9);
        Assert.Equal(ConstString.GoldCoin + " x300", kScreen.m_kLabResult.text);

        // No tickets and a daily count of 0 leave no draws for today, so the ten button is
        // refused.
        LotteryAssets(0, 0);
        UICamera.Notify(kScreen.m_kBtnTen, "OnClick", null);
        Assert.Equal(new List<string> { ConstString.LotteryStoneCountNotEnough }, kNotices);
        // Only the once request reached the server, so the refused ten draw sent nothing.
        Assert.Single(ClientWorld.Server.ReceivedOf<GameEvent>((int)ProtocolType.CS_ACTIVITY_EVENT));
    }

    [Fact]
    public void ActivityPromptInTheCityShowsItsMessageThenTheActivitysPanelAndClosesOnTheNextClick()
    {
        // Starts from a fresh client as the arena tests do, then loads scene 3 and waits with
        // RunUntil, given 5, until that scene is current.
        ArenaTests.FreshClient();
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        Game.Instance().LoadScene((ELevel)3, false);
        Assert.True(EngineHost.RunUntil(() => Game.Instance().GetCurScene() == (ELevel)3, 5));
        // Prompt 9905's card row names index 2, so panel 2 is the one shown in the second stage.
        SystemsWorld.Table<CSVActivityPrompt>("9905,news,a new activity");
        SystemsWorld.Table<CSVActivityPromptCard>("9905,2,cards,draw a general,tex");
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        UIActivityPrompt kTemplate = ClientWorld.Child(kAssets, "UI_ACTIVITY_PROMPT_Prefab").AddComponent<UIActivityPrompt>();
        Widgets.Fill(kTemplate);
        kTemplate.m_kPanelMsgBox.AddComponent<Animation>();
        Array.ForEach(kTemplate.m_kPanelActivity, k => k.AddComponent<Animation>());
        EngineHost.RegisterPrefab("UI/UI_ACTIVITY_PROMPT_Prefab", kTemplate.gameObject);

        // The prompt opens on its message box, with panel 2 still hidden.
        Singleton<UIManager>.Instance().ShowActivityOpen(9905);
        EngineHost.Frame();
        UIActivityPrompt kPrompt = UnityEngine.Object.FindObjectOfType<UIActivityPrompt>();
        Assert.Equal("a new activity", kPrompt.m_kMsgBoxText.text);
        Assert.Equal("news", kPrompt.m_kMsgBoxTitle.text);
        Assert.False(kPrompt.m_kPanelActivity[2].activeSelf);

        // The first background click swaps the message box for panel 2.
        UICamera.Notify(kPrompt.m_kBtnBG, "OnClick", null);
        EngineHost.Frame();
        Assert.False(kPrompt.m_kPanelMsgBox.activeSelf);
        Assert.True(kPrompt.m_kPanelActivity[2].activeSelf);
        Assert.Equal("cards", kPrompt.m_kActivityTitle[2].text);
        Assert.Equal("draw a general", kPrompt.m_kActivityText[2].text);

        // The second click closes the prompt. FindObjectOfType skips inactive objects, so null
        // means no active prompt remains.
        UICamera.Notify(kPrompt.m_kBtnBG, "OnClick", null);
        EngineHost.Frame();
        Assert.Null(UnityEngine.Object.FindObjectOfType<UIActivityPrompt>());

        // The client is back outside the city for the tests after this one.
        ArenaTests.FreshClient();
    }
}
