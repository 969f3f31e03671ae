// Tests of the weapons: the weapon list as the weapon screens filter and sort it, the weapon
// operations (costs checked in the weapon tables, requests sent, replies applied), the secret
// market and the adventures played in a city. SystemsWorld, the start shared with SocialTests, is at the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using sanguoprotocol;
using Path = System.IO.Path;
using UnityEngine;
using Xunit;

/// <summary>
/// The constructor writes weapon rows 101 to 103, which a test may overwrite. Dispose clears the
/// LAN flag one test sets, because SYSServerSystem keeps its state across tests.
/// </summary>
public class WeaponTests : IDisposable
{
    public WeaponTests()
    {
        SystemsWorld.Start();
        SystemsWorld.Table<CSVMagicWeapon>("101,Blade,3,1,0,5,5,s,d", "102,Bow,4,4,0,5,5,s,d", "103,Fan,3,5,0,5,5,s,d");
    }

    public void Dispose()
    {
        SYSServerSystem.Instance().BeConnectLan = false;
        ClientWorld.Stop();
    }

    static OneMagicWeapon Weapon(int nGuid, int nCsvID, int nEnhanceLev, int nAttr)
    {
        // All three base attributes take nAttr; the three ultra attributes start unset with zero
        // exp, and a test sets ultraAttrs[0] to give a weapon an attribute.
        OneMagicWeapon kWeapon = new OneMagicWeapon();
        kWeapon.guid = nGuid;
        kWeapon.csvID = nCsvID;
        kWeapon.enhanceLev = nEnhanceLev;
        kWeapon.baseAttrs.AddRange(new[] { nAttr, nAttr, nAttr });
        kWeapon.ultraAttrs.AddRange(new[] { MagicWeapon.MW_INVALID_ATTR_TYPE, MagicWeapon.MW_INVALID_ATTR_TYPE, MagicWeapon.MW_INVALID_ATTR_TYPE });
        kWeapon.ultraExps.AddRange(new int[3]);
        return kWeapon;
    }

    // The player's weapons (SC_MWEAPONS_SYNC) and troops (data message 13); weapon nEquipped is
    // carried by the first troop.
    static void SendWeapons(int nEquipped, params OneMagicWeapon[] arrWeapons)
    {
        SCDataMagicWeapons kData = new SCDataMagicWeapons();
        kData.weapons.AddRange(arrWeapons);
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPONS_SYNC, kData);
        SCDataTroops kTroops = new SCDataTroops();
        kTroops.troops.Add(new SCDataTroops.OneTroop { magicweaponguid = nEquipped });
        ClientWorld.Deliver(13, kTroops);
    }

    [Fact]
    public void WeaponListKeepsTheChosenQualitiesEquippedFirstThenStrongest()
    {
        // Weapon 3 is the one the troop carries. Quality 3 keeps weapons of rows 101 and 103,
        // whose third column is 3, and drops weapon 2 of row 102, whose third column is 4.
        SendWeapons(3, Weapon(1, 101, 0, 10), Weapon(2, 102, 0, 50), Weapon(3, 103, 0, 5), Weapon(4, 101, 0, 30));
        Assert.Equal(4, Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Count);

        // As UIWeaponMain.RefreshUI builds the list with a quality filter.
        List<MagicWeapon> kList = new List<MagicWeapon>(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);
        MagicWeaponFilterController kController = new MagicWeaponFilterController();
        kController.AddFilter(new MagicWeaponQualityFilter(3), true);
        kController.Run(kList);
        // The sort is ascending, so reversing it gives equipped weapon 3 first even though its
        // attributes are only 5, then weapon 4 with 30 before weapon 1 with 10.
        new MagicWeaponSort().Sort(kList, true);
        kList.Reverse();

        Assert.Equal(new[] { 3, 4, 1 }, kList.ConvertAll(w => w.Guid));
    }

    static MagicWeapon Owned(int nGuid)
    {
        return Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(nGuid);
    }

    static GameEvent Event(params int[] arrInts)
    {
        // No event type is set, because the weapon replies are delivered under their own protocol
        // types.
        GameEvent kEvent = new GameEvent();
        kEvent.intparam.AddRange(arrInts);
        return kEvent;
    }

    [Fact]
    public void UpgradeIsRefusedWithoutTheCardSoulOfItsLevelThenSentAndTheReplyRaisesTheLevel()
    {
        // The weapon is at level 3, and the 300 shown comes from enhance row 4, the level it would
        // reach.
        SystemsWorld.Table<CSVMagicWeaponConf>("1,10|20,10|20,1,1,1,1,1,1,5");
        SystemsWorld.Table<CSVMagicWeaponEnhance>("4,1|1|1,1|1|1,1|1|1,1|1|1,1|1|1,2|2|2,300,50,0.5,0");
        SendWeapons(0, Weapon(7, 999, 3, 10));
        // 200 card soul is below the 300 needed, so the first click only posts the not-enough
        // notice and sends nothing.
        SystemsWorld.Assets(200, 80, 0);
        EngineHost.RegisterPrefab("UI/UIWeaponItem_Prefab", SystemsWorld.Build<UIMagicWeapon>().gameObject);
        UIWeaponUpgrade kPanel = SystemsWorld.Build<UIWeaponUpgrade>();
        // A frame runs so that the built panel has started before SetWeapon.
        EngineHost.Frame();

        kPanel.SetWeapon(Owned(7));
        Assert.Equal("300", kPanel.m_kNeedCardSoul.text);
        UICamera.Notify(kPanel.m_kBtnConfirm, "OnClick", null);
        Assert.Equal(new[] { ConstString.CardSoulNotEnough }, SYSInfoSystem.Instance().m_kUIMessageNotices);

        SystemsWorld.Assets(300, 80, 0);
        UICamera.Notify(kPanel.m_kBtnConfirm, "OnClick", null);
        // Single also proves that the refused click sent nothing.
        GameEvent kReq = Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_MWEAPON_ENHANCE, 1));
        Assert.Equal(new[] { 7 }, kReq.intparam);

        // The reply is applied right away, since the level is read straight after the call.
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPON_ENHANCE, Event(7, 1, 4));
        Assert.Equal(4, Owned(7).GetEnhanceLev());
    }

    [Fact]
    public void RecastSmritiAndDecomposeTakeTheirTableRowsAndTheirRepliesApply()
    {
        // Row 502 differs from 501 only in its fifth column, and 503 in its second and third, and
        // Single shows both are left out for weapon 1.
        SystemsWorld.Table<CSVMagicWeaponFormula>(
            "501,1,3,2,1,100,7,3,0,1|2|3|4|5|6,1|1|1|1|1|1,1|1|1|1|1|1,1|1|1|1|1|1,Fire,s,d",
            "502,1,3,2,2,100,7,3,0,1|2|3|4|5|6,1|1|1|1|1|1,1|1|1|1|1|1,1|1|1|1|1|1,Ice,s,d",
            "503,4,4,2,1,100,7,3,0,1|2|3|4|5|6,1|1|1|1|1|1,1|1|1|1|1|1,1|1|1|1|1|1,Wind,s,d");
        SystemsWorld.Table<CSVSmriti>("6,0,0,0,0,250");
        SendWeapons(0, Weapon(1, 101, 0, 10), Weapon(2, 101, 6, 10), Weapon(3, 102, 0, 10));
        SystemsWorld.Assets(0, 0, 2);
        SYSMagicWeapon kSys = Singleton<SYSMagicWeapon>.Instance();

        // Recast: a first formula of the weapon's type and quality.
        CSVMagicWeaponFormula.Item kFormula = Assert.Single(kSys.GetMatchFormulas(1));
        Assert.Equal(501, kFormula.id);
        kSys.Recast(1, kFormula.id);
        Assert.Equal(new[] { 1, 501 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_MWEAPON_RECAST, 1)).intparam);
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPON_RECAST, Event(1, 501, 0));
        Assert.Equal(501, Owned(1).FormulaID);

        // Smriti: level 6 costs 250 diamonds' worth; the two reels held pay 200 of it.
        int nReels, nDiamonds;
        // The result pairs the reels used, 2, with the diamonds still needed: 250 - 200 = 50.
        kSys.GetWeaponSmritiCost(6, out nReels, out nDiamonds);
        Assert.Equal(new[] { 2, 50 }, new[] { nReels, nDiamonds });
        // Moves the level from weapon 2, which is at level 6, to weapon 1; after the reply weapon
        // 2 is at 0 and weapon 1 is at 6.
        kSys.OnReqSmritiWeapon(2, 1);
        Assert.Equal(new[] { 2, 1 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_MWEAPON_SMRITI, 1)).intparam);
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPON_SMRITI, Event(2, 1, 6, 0));
        Assert.Equal(new[] { 0, 6 }, new[] { Owned(2).GetEnhanceLev(), Owned(1).GetEnhanceLev() });

        kSys.Decompose(new List<int> { 3 });
        Assert.Equal(new[] { 3 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_MWEAPON_DECOMPOSE, 1)).intparam);
        // The reply lists the decomposed guid, and weapon 3 is then gone from the owned list.
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPON_DECOMPOSE, Event(3));
        Assert.Null(Owned(3));
    }

    [Fact]
    public void FuseRefusesAWeaponAtItsMaximumThenFeedsThePickedWeaponsAndTheReplyRaisesItsAttributeExp()
    {
        // Table rewrites the whole file, so row 101 is written again next to 104, and rows 102 and
        // 103 are gone for this test.
        SystemsWorld.Table<CSVMagicWeapon>("101,Blade,3,1,0,5,5,s,d", "104,Axe,3,1,0,1,1,s,d");
        SystemsWorld.Table<CSVMagicWeaponLevel>("1,0,0");
        SystemsWorld.Table<CSVPassiveSkill>("1,7,1,0,0,0,0,fx,0,0,0," + string.Join(",", new int[22]) + ",s,Edge,d");
        // The picker gets a drag panel whose clone item is a weapon tile, and it is registered as
        // the list prefab that the fuse screen opens.
        UIWeaponList kPicker = SystemsWorld.Build<UIWeaponList>();
        kPicker.m_kUIDragPanel = ClientWorld.Child(kPicker.gameObject, "panel").AddComponent<UT_UIDragPanel>();
        kPicker.m_kUIDragPanel.m_kCloneItem = SystemsWorld.Build<UIMagicWeapon>();
        EngineHost.RegisterPrefab("UI/UIWeaponListPrefab", kPicker.gameObject);
        UIWeaponFuse kFuse = SystemsWorld.Build<UIWeaponFuse>();
        // The fuse screen gets three attribute rows, one for each of the weapon's three ultra
        // attributes.
        kFuse.m_kUltraItems = Array.ConvertAll(new int[3], i => SystemsWorld.Build<UIWeaponUltarArrItem>());
        EngineHost.Frame();

        // Its one attribute at level 1 of at most 1; the refusal is a notice text, which the shipped
        // string table leaves empty unless keys stand in for missing texts.
        SYSServerSystem.Instance().BeConnectLan = true;
        OneMagicWeapon kFull = Weapon(4, 104, 0, 10);
        kFull.ultraAttrs[0] = 7;
        SendWeapons(0, kFull);
        kFuse.SetWeapon(Owned(4));
        UICamera.Notify(kFuse.m_kBtnConfirm, "OnClick", null);
        Assert.Equal(new[] { ConstString.UI_Weapon_Cannot_Upgrade }, SYSInfoSystem.Instance().m_kUIMessageNotices);

        OneMagicWeapon kTarget = Weapon(9, 101, 0, 10);
        kTarget.ultraAttrs[0] = 7;
        SendWeapons(0, kTarget, Weapon(1, 101, 0, 10), Weapon(2, 101, 0, 20));
        kFuse.SetWeapon(Owned(9));
        UICamera.Notify(kFuse.m_kBtnConfirm, "OnClick", null);
        // The picker that the click opened is looked up again before it is used.
        kPicker = (UIWeaponList)UnityEngine.Object.FindObjectOfType(typeof(UIWeaponList));
        EngineHost.Frame();
        // Picks the first two tiles; the request holds a leading 0, the target 9, and then the
        // picked guids 2 and 1.
        kPicker.m_kUIDragPanel.SetSelected(0, true);
        kPicker.m_kUIDragPanel.SetSelected(1, true);
        EngineHost.Frame();
        UICamera.Notify(kPicker.m_kBtnOk, "OnClick", null);
        GameEvent kReq = Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_MWEAPON_UPGRADE, 1));
        Assert.Equal(new[] { 0, 9, 2, 1 }, kReq.intparam);

        // The reply repeats the request's ints and carries the new attribute exp values in
        // uintparam: 30 for attribute 0. The fed weapons 1 and 2 are removed, leaving only 9.
        GameEvent kReply = Event(0, 9, 2, 1);
        kReply.uintparam.AddRange(new uint[] { 30, 0, 0 });
        ClientWorld.Deliver((int)ProtocolType.SC_MWEAPON_UPGRADE, kReply);
        Assert.Equal(new[] { 9 }, new List<int>(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Keys));
        // The rows compare the weapon with the tab's copy from before the fuse.
        Assert.Equal(new[] { 30, 0 }, new[] { Owned(9).GetUltraExp(0), kFuse.GetWeapon().GetUltraExp(0) });
    }

    [Fact]
    public void MarketStockArrivesAndAPurchaseIsCheckedAgainstItsDiscountedPriceBeforeItIsSent()
    {
        // Row 3001 holds a price of 300; the tile's 150 below is that price at the discount the
        // stock event sets.
        SystemsWorld.Table<CSVSMarketItem>("3001,5,0,10,0,2,0,300,d", "3002,5,0,20,0,2,0,100,d");
        EngineHost.RegisterPrefab("UI/UI_ResIcon_Prefab", SystemsWorld.Build<UIResIcon>().gameObject);
        EngineHost.RegisterPrefab("UI/UI_MessageBox_Confirm_Prefab", ClientWorld.ConfirmBoxPrefab());
        SYSSMarket kMarket = Singleton<SYSSMarket>.Instance();

        // The query goes out as a generic game event of the query type.
        kMarket.QuerySMarket((int)SYSSMarket.Market.MK_POINT);
        GameEvent kQuery = Assert.Single(ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
        Assert.Equal(SYSSMarket.EVENT_QUERY_SMARKET, kQuery.eventtype);
        // In the stock event's ints, the two goods ids follow the count of 2.
        GameEvent kStock = Event(1, 1, 50, 2, 3001, 3002, 0, 1);
        kStock.eventtype = SYSSMarket.EVENT_SMARKET_INFO;
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kStock);
        SYSSMarket.SMarket kShown = kMarket.GetSMarket();
        Assert.Equal(new[] { 3001, 3002 }, kShown.m_arrItems);

        // The first goods' tile as UISMarket fills it.
        UISMarketItem kTile = SystemsWorld.Build<UISMarketItem>();
        UISMarketItem.MarketItemData kData = new UISMarketItem.MarketItemData();
        kData.iCsvID = kShown.m_arrItems[0];
        kData.iBuyCount = kShown.m_arrBuyCount[0];
        kData.fDiscount = kShown.m_fDiscount;
        kData.iMarketID = kMarket.GetSMarketID();
        kTile.Data = kData;
        Assert.Equal(150, kTile.m_iPriceCount);
        float fStart = Time.time;
        Assert.True(EngineHost.RunUntil(() => Time.time > fStart + 1.5f, 1000));

        // 149 card soul is one short of 150, so the click only posts the notice built from the
        // card soul's name and sends nothing; with 150 the click opens the confirm box.
        SystemsWorld.Assets(149, 0, 0);
        UICamera.Notify(kTile.gameObject, "OnClick", null);
        Assert.Equal(new[] { SYSInfoSystem.Instance().GetResourceName(ERewardType.RT_CardSoul, 0) + ConstString.UI_NOT_ENOUGH + "!" }, SYSInfoSystem.Instance().m_kUIMessageNotices);
        SystemsWorld.Assets(150, 0, 0);
        UICamera.Notify(kTile.gameObject, "OnClick", null);
        EngineHost.Frame();
        // The confirm box shown is the copy, told apart from the registered prefab by its name.
        UIMessageBoxConfirm kBox = Array.Find(UnityEngine.Object.FindObjectsOfType<UIMessageBoxConfirm>(), b => b.name.EndsWith("(Clone)"));
        UICamera.Notify(kBox.m_confirmBtn, "OnClick", null);

        // The second game event sent is the purchase, since the first was the query.
        GameEvent kBuy = ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 2)[1];
        Assert.Equal(SYSSMarket.EVENT_BUY_SMARKET, kBuy.eventtype);
        Assert.Equal(new[] { 1, 0 }, kBuy.intparam);
    }

    // A market screen on market 1 (one bag, two kinds of goods: 3001 and 3002), its stock of
    // nSlots slots alternating the two, nothing bought.
    static UISMarket MarketScreen(int nSlots)
    {
        // Each table is rewritten with the rows of this screen's single market.
        SystemsWorld.Table<CSVSMarketItem>("3001,5,0,10,0,2,0,300,d", "3002,2,0,20,0,2,0,100,d");
        SystemsWorld.Table<CSVSMarketBag>("1,7,3001,0.5", "2,7,3002,0.5");
        SystemsWorld.Table<CSVSMarket>("1,t,7,1,Market,5,0,0|0,0|0,0,1,1,bg,bg");
        EngineHost.RegisterPrefab("UI/UI_ResIcon_Prefab", SystemsWorld.Build<UIResIcon>().gameObject);
        UISMarket kScreen = SystemsWorld.Build<UISMarket>();
        // The full-goods button gets a label child, and the screen gets a drag panel whose clone
        // item is a goods tile.
        ClientWorld.Child(kScreen.m_kOpenGoodsAll, "label").AddComponent<UILabel>();
        kScreen.m_kDragPanel = ClientWorld.Child(kScreen.gameObject, "panel").AddComponent<UT_UIDragPanel>();
        kScreen.m_kDragPanel.m_kCloneItem = SystemsWorld.Build<UISMarketItem>();

        // The stock ints are 1, 0, 100 and nSlots, then nSlots goods ids (3001 + i % 2, so 3001,
        // 3002, 3001 and so on), then nSlots zero buy counts.
        Singleton<SYSSMarket>.Instance().QuerySMarket(1);
        GameEvent kStock = Event(1, 0, 100, nSlots);
        for (int i = 0; i < nSlots; i++)
        {
            kStock.intparam.Add(3001 + i % 2);
        }
        kStock.intparam.AddRange(new int[nSlots]);
        kStock.eventtype = SYSSMarket.EVENT_SMARKET_INFO;
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kStock);
        return kScreen;
    }

    [Fact]
    public void FullGoodsListOfAMarketShowsEveryKindOfItsBagsBeyondItsSlots()
    {
        // With one slot the panel holds one tile; the full list must still show both kinds of
        // goods.
        UISMarket kScreen = MarketScreen(1);
        EngineHost.Frame();
        Assert.Single(kScreen.m_kDragPanel.GetData());

        UICamera.Notify(kScreen.m_kOpenGoodsAll, "OnClick", null);
        Assert.Equal(new[] { 3001, 3002 }, kScreen.m_kDragPanel.GetData().ConvertAll(d => ((UISMarketItem.MarketItemData)d).iCsvID));
    }

    [Fact]
    public void MarketScrolledThenItsShorterGoodsListOpenedAndClosedKeepsEachTileInItsCell()
    {
        // With tiles of 100 in a clip of 200, two lines are visible, and one spare line on each
        // side makes the 4 tiles checked below.
        UISMarket kScreen = MarketScreen(8);
        // Four tiles of 100 in a clip of 200, one spare line either side, aligned up.
        UT_UIDragPanel kList = kScreen.m_kDragPanel;
        kList.m_kAlign = UT_UIDragPanel.Align.Up;
        kList.clipRange = new Vector4(0, 0, 100, 200);
        kList.invalidLines = 1;
        EngineHost.RunFrames(2);

        // Scrolls by 300, three cells, and then opens and closes the full list, after which every
        // tile must still sit in the cell of its slot.
        kList.GetComponent<UIDraggablePanel>().MoveRelative(new Vector3(0, 300, 0));
        EngineHost.Frame();
        UICamera.Notify(kScreen.m_kOpenGoodsAll, "OnClick", null);
        EngineHost.Frame();
        UICamera.Notify(kScreen.m_kClostBtn, "OnClick", null);
        EngineHost.Frame();

        // Slot k's tile sits k cells below the first cell (y 50).
        UISMarketItem[] arrTiles = kList.GetComponentsInChildren<UISMarketItem>();
        Assert.Equal(4, arrTiles.Length);
        foreach (UISMarketItem kTile in arrTiles)
        {
            // Slot 0 is at 50, and slot 3 is at 50 - 100 * 3 = -250.
            Assert.Equal(50 - 100 * kTile.m_iPosition, kTile.transform.localPosition.y);
        }
    }

    // City map 3 with its main screen shown, and the adventure screen's prefab registered.
    static void OpenCityWithItsMainScreen()
    {
        // Frames run until city 3 is the current scene; the main screen is shown afterwards, so
        // the adventure plays on it.
        Game.Instance().LoadScene((ELevel)3, false);
        Assert.True(EngineHost.RunUntil(() => Game.Instance().GetCurScene() == (ELevel)3, 5));
        EngineHost.RegisterPrefab("UI/UI_MAIN_Prefab", new GameObject("UI_MAIN_Prefab"));
        EngineHost.RegisterPrefab("UI/UI_ADVENTURE_Prefab", SystemsWorld.Build<UIAdventure>().gameObject);
        Singleton<UIManager>.Instance().ShowMainUI();
    }

    [Fact]
    public void AdventureResultPlaysOnTheMainScreenOfACityAndAGainedCardAsksForItsAdventure()
    {
        // Adventure 1 comes with card 5; a small one, giving 300 money.
        SystemsWorld.Table<CSVAdventure>("1,1,5,1,1,Ambush,t");
        SystemsWorld.Table<CSVAdventureSmall>("1,m,s,n,5,300");
        OpenCityWithItsMainScreen();

        // The archive comes first with no adventure flags set. Then the cards' collect flags set
        // bit 5 of byte 0, card 5, which adventure 1 names, and after two frames the client asks
        // for adventure 1.
        ClientWorld.Deliver(404, new SCAdventureArchive { arrCardAdventureFlag = new byte[4] });
        SCDataCards kCards = new SCDataCards();
        kCards.arrCollectFlag = new byte[4];
        kCards.arrCollectFlag[0] = 1 << 5;
        ClientWorld.Deliver(14, kCards);
        EngineHost.RunFrames(2);
        Assert.Equal(1, Assert.Single(ClientWorld.Requests<CSAdventureRequest>(ProtocolType.CS_ADVENTURE_REQUEST, 1)).nAdventureID);

        // The result opens the adventure screen with the row's title.
        ClientWorld.Deliver((int)ProtocolType.SC_ADVENTURE_RESULT, new SCAdventureResult { nAdventureID = 1 });
        Assert.Equal("Ambush", UnityEngine.Object.FindObjectOfType<UIAdventure>().m_kLabTitle.text);
    }

    [Fact]
    public void AdventureResultComingWhileAnotherPlaysIsPlayedNextAndTheFirstOnlyOnce()
    {
        SystemsWorld.Table<CSVAdventure>("1,1,5,1,1,Ambush,t", "2,1,6,1,1,Storm,t");
        SystemsWorld.Table<CSVAdventureSmall>("1,m,s,n,5,300");
        OpenCityWithItsMainScreen();

        // A frame runs between the two results; the second one arrives while the first is playing
        // and does not replace it.
        ClientWorld.Deliver((int)ProtocolType.SC_ADVENTURE_RESULT, new SCAdventureResult { nAdventureID = 1 });
        EngineHost.Frame();
        ClientWorld.Deliver((int)ProtocolType.SC_ADVENTURE_RESULT, new SCAdventureResult { nAdventureID = 2 });
        UIAdventure kScreen = UnityEngine.Object.FindObjectOfType<UIAdventure>();
        Assert.Equal("Ambush", kScreen.m_kLabTitle.text);

        // OK on the first shows the second; OK on the second closes the screen.
        UICamera.Notify(kScreen.m_kBtnOK, "OnClick", null);
        EngineHost.Frame();
        kScreen = UnityEngine.Object.FindObjectOfType<UIAdventure>();
        Assert.Equal("Storm", kScreen.m_kLabTitle.text);
        UICamera.Notify(kScreen.m_kBtnOK, "OnClick", null);
        EngineHost.Frame();
        // After both OKs no adventure screen is open, so the first adventure was not played a
        // second time.
        Assert.False(Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_ADVENTURE));
    }
}

/// <summary>
/// What the weapon and social tests add to ClientWorld (Game's own start once in the process, a
/// fresh engine world and game server stand-in per test): config tables rewritten with a test's
/// rows, the player's assets, and the editor's part for a screen.
/// </summary>
internal static class SystemsWorld
{
    public static void Start()
    {
        ClientWorld.Start();
        // SYSInfoSystem keeps its notices across tests, and tests compare the whole list, so it is
        // cleared here.
        SYSInfoSystem.Instance().m_kUIMessageNotices.Clear();
    }

    /// <summary>
    /// Writes the table T with three header lines and the rows given, scrambled as the loaders
    /// expect, and has T load it again.
    /// </summary>
    public static void Table<T>(params string[] arrRows)
    {
        // The header is only commas, one fewer than the first row's fields, so the column counts
        // match; for example, "3001,5,0,10,0,2,0,300,d" has 9 fields and gives 8 commas.
        string strHeader = new string(',', arrRows[0].Split(',').Length - 1);
        char[] arrChars = (string.Join("\n", strHeader, strHeader, strHeader, string.Join("\n", arrRows)) + "\n").ToCharArray();
        for (int i = 0; i < arrChars.Length; i++)
        {
            arrChars[i] = (char)(arrChars[i] ^ 0xFF);
        }
        // The file goes into the CSV folder under Application.dataPath, inside the copy that
        // ClientWorld.Start made, and is named after the table's type.
        File.WriteAllBytes(Path.Combine(Application.dataPath, "CSV", typeof(T).Name + ".bytes"), Encoding.UTF8.GetBytes(new string(arrChars)));
        // Clearing the instance makes the next preload read the new file, and Instance is then
        // called so the table is built from it.
        typeof(T).GetField("ms_kInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Assert.True(EngineHost.RunUntil(() => (bool)typeof(T).GetMethod("IsAssetPreloaded").Invoke(null, null), 10));
        typeof(T).GetMethod("Instance").Invoke(null, null);
    }

    /// <summary>
    /// The player's card soul, blood and smriti reels (data message 22).
    /// </summary>
    public static void Assets(int nCardSoul, int nBlood, int nSmritiReel)
    {
        SCDataMyAssets kAssets = new SCDataMyAssets();
        kAssets.nCardSoul = nCardSoul;
        kAssets.nBlood = nBlood;
        kAssets.nSmritiReel = nSmritiReel;
        // Every call replaces all three amounts, so a test sets each one it needs again.
        ClientWorld.Deliver(22, kAssets);
    }

    /// <summary>
    /// The editor's part for one screen: an object with the component T whose GameObject and NGUI
    /// widget fields each get a child object of their own, woken once they are set.
    /// </summary>
    public static T Build<T>() where T : Component
    {
        GameObject kRoot = new GameObject(typeof(T).Name);
        // The root starts inactive, so Unity does not wake the component before its fields are
        // filled; SetActive(true) at the end wakes it with the fields set.
        kRoot.SetActive(false);
        T kComp = kRoot.AddComponent<T>();
        foreach (FieldInfo kField in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field counts as a widget when its type is a Component from the assembly that holds
            // UILabel; fields that are already set, and fields of other types, are left alone.
            bool bWidget = kField.FieldType.Assembly == typeof(UILabel).Assembly && typeof(Component).IsAssignableFrom(kField.FieldType);
            if (kField.GetValue(kComp) == null && (kField.FieldType == typeof(GameObject) || bWidget))
            {
                GameObject kChild = new GameObject(kField.Name);
                kChild.transform.parent = kRoot.transform;
                kField.SetValue(kComp, bWidget ? (object)kChild.AddComponent(kField.FieldType) : kChild);
            }
        }
        kRoot.SetActive(true);
        return kComp;
    }
}
