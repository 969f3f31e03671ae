// Tests of the troops: the formation and role changes sent to the server and its troop data
// read back, a warrior's numbers taken from the card table with its forward's bonus, and the
// equipment open and upgrade requests with their results, and the troop upgrade, advance star and
// skill priority requests with their replies.
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class TroopsTests : IDisposable
{
    public TroopsTests()
    {
        ClientWorld.Start();
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    // Five troops as the server sends them (data message 13), troop 0 led by card 1 with card 2 as
    // its forward, troop 1 led by nSecond; the troop limit (message 33) allows all five.
    static void SendTroops(int nForward, int nPriority = 0, int nSecond = 0)
    {
        SCDataTroops kData = new SCDataTroops();
        for (int i = 0; i < SYSBuduiSystem.ms_troopcount; i++)
        {
            kData.troops.Add(new SCDataTroops.OneTroop());
        }
        kData.troops[0].commandercardguid = 1;
        kData.troops[0].xianfengcardguid = nForward;
        kData.troops[0].zhanfa = 4;
        kData.troops[0].SkillPriority = nPriority;
        kData.troops[1].commandercardguid = nSecond;
        ClientWorld.Deliver(13, kData);
        LimitAsset kLimit = new LimitAsset();
        kLimit.IntFlag.Add(SYSBuduiSystem.ms_troopcount);
        ClientWorld.Deliver(33, kLimit);
        Singleton<SYSBuduiSystem>.Instance().Update();
    }

    [Fact]
    public void FormationAndRoleChangesGoToTheServerAndItsTroopDataIsReadBack()
    {
        SendTroops(2);
        Vector2[] arrPos = new Vector2[SYSBuduiSystem.ms_troopcount];
        arrPos[0] = new Vector2(3f, -6f);

        SYSBuduiSystem.SaveAndSend_TroopsBuzhenInfo(arrPos);
        SYSBuduiSystem.SaveAndSend_TroopsRoleChanged(0, ETroopRoles.TR_Forward, 2);
        SYSBuduiSystem.SaveAndSend_TroopsRoleChanged(0, ETroopRoles.TR_Forward, 7);

        CSTroopsBuzhenInfo kPos = Assert.Single(ClientWorld.Requests<CSTroopsBuzhenInfo>(ProtocolType.CS_TROOPS_BUZHEN_INFO, 1));
        Assert.Equal(SYSBuduiSystem.ms_troopcount, kPos.positions.Count);
        Assert.Equal(3f, kPos.positions[0].fx);
        Assert.Equal(-6f, kPos.positions[0].fy);
        Assert.Equal(4, kPos.positions[0].zhanfa);
        CSTroopsRoleChanged kRole = Assert.Single(ClientWorld.Requests<CSTroopsRoleChanged>(ProtocolType.CS_TROOPS_ROLE_CHANGED, 1));
        Assert.Equal((int)ETroopRoles.TR_Forward, kRole.roletype);
        Assert.Equal(7, kRole.newroleindex);

        SendTroops(9);
        Assert.Equal(9, Singleton<SYSBuduiSystem>.Instance().GetTroop(0).xianfengcardguid);
        Assert.Equal(1, Singleton<SYSBuduiSystem>.Instance().GetTroop(0).commandercardguid);
    }

    [Fact]
    public void WarriorNumbersAreTheCardTablesWithTheForwardsShare()
    {
        AddCardRow(91101, 100);
        AddCardRow(91102, 50);
        CardsTests.SendCards(OneCard(1, 91101, 0), OneCard(2, 91102, 1));
        SendTroops(2);

        // The forward of advance level 1 lends 0.3 of its force: 100 + 50 * 0.3.
        int nWuli;
        Assert.True(Singleton<SYSCardSystem>.Instance().GetCardAbility(1, null, ECardAbility.CA_Wuli, out nWuli));
        Assert.Equal(115, nWuli);
        Assert.Equal(15, SYSBuduiSystem.RetinueBonus(1, ECardAbility.CA_Wuli));
        Assert.Equal(50, SYSBuduiSystem.GetWarriorAbility(2, ECardAbility.CA_Wuli));
    }

    [Fact]
    public void EquipmentOpenAndUpgradeGoToTheServerAndOnlyTheirSuccessCounts()
    {
        SYSBuduiSystem kTroops = Singleton<SYSBuduiSystem>.Instance();
        int nOpened = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentOpenResult);
        int nUpgraded = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentUpgradeResult);

        kTroops.OnReqOpenEquipment(230);
        kTroops.OnReqUpgradeEquipment(230, 1);
        Assert.Equal(new List<int> { 230 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_Equipment_Level_Up, 1)).intparam);
        Assert.Equal(new List<int> { 230, 1 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_Equipment_Attribute_Level_Up, 1)).intparam);

        ClientWorld.Deliver((int)MessageID.MSG_EQUIPMENT_OPEN_RESULT, Result(230, (int)SpecialTypeValue.STV_ResultSuccess));
        ClientWorld.Deliver((int)MessageID.MSG_EQUIPMENT_UPGRADE, Result(230, 1));
        EquipmentAsset kAsset = new EquipmentAsset();
        EquipmentAssetData kOne = new EquipmentAssetData();
        kOne.EquipmentTypeID = 230;
        kAsset.AssetData.Add(kOne);
        ClientWorld.Deliver((int)MessageID.MSG_EQUIPMENT_ASSET, kAsset);

        Assert.Equal(nOpened + 1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentOpenResult));
        Assert.Equal(nUpgraded, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentUpgradeResult));
        Assert.Equal(230, Assert.Single(kTroops.GetEquipmentAsset().AssetData).EquipmentTypeID);
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }

    [Fact]
    public void TroopUpgradeAdvanceStarAndSkillPriorityGoToTheServerAndTheirRepliesAreApplied()
    {
        // The troop upgrade screen sends once its effect has played; the reply raises the level it
        // shows.
        UIBuduiUpgrade kUpgrade = ConfirmOneLevelOfCard1(0);
        Assert.True(kUpgrade.m_FXObj.activeSelf);
        Assert.True(EngineHost.RunUntil(() => !kUpgrade.m_FXObj.activeSelf, 500));
        CSCardUpgrade kUp = Assert.Single(ClientWorld.Requests<CSCardUpgrade>(ProtocolType.CS_CARD_UPGRADE, 1));
        Assert.Equal(new[] { 1, 1 }, new[] { kUp.cardguid, kUp.levelnum });
        CardsTests.CardEvent((int)ECardOperation.CO_UPGRADE, 1, 91101, 2, 0, 0, 0);
        ClientWorld.Deliver((int)MessageProtocol.MTG_UpgradeSuccess, new GameEvent());
        EngineHost.Frame();
        Assert.Equal(ConstString.BuduiUI_LevelColon + "Lv2", kUpgrade.m_kCurLevel.text);

        // Advance star, as the advance-star screen's confirm sends it: the card becomes the target.
        int nStars = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_AdvStarSuccess);
        Singleton<SYSCardSystem>.Instance().AdvStar(1, 2, 91102);
        CSCardAdvStarRequest kStar = Assert.Single(ClientWorld.Requests<CSCardAdvStarRequest>(ProtocolType.CS_CARD_ADVSTAR_REQUEST, 1));
        Assert.Equal(new[] { 1, 2, 91102 }, new[] { kStar.nparentCardGuid, kStar.nextraCardGuid, kStar.targetCardCsvId });
        CardsTests.CardEvent((int)ECardOperation.CO_ADVSTAR, 1, 91102, 1, 0, 0, 0);
        ClientWorld.Deliver((int)MessageProtocol.MTG_AdvStarSuccess, new GameEvent());
        Assert.Equal(91102, Singleton<SYSCardSystem>.Instance().FindOneCard(1).GetCsvId());
        Assert.Equal(nStars + 1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_AdvStarSuccess));

        // Skill priority: the panel's auto-fight button (bound by name in the prefab) asks for the
        // troop's place as its priority until the troop data has it.
        UICharacterInfoSkillPanel kPanel = Screen<UICharacterInfoSkillPanel>();
        kPanel.SendMessage("OnDefaultFight", kPanel.m_kBtnAutoFight);
        CSTroopsSetSkillPriority kPriority = Assert.Single(ClientWorld.Requests<CSTroopsSetSkillPriority>(ProtocolType.CS_REQ_SET_SKILL_PRIORITY, 1));
        Assert.Equal(new[] { 0, 1 }, new[] { kPriority.troopindex, kPriority.Priority });
        SendTroops(2, 1);
        kPanel.SendMessage("OnDefaultFight", kPanel.m_kBtnAutoFight);
        Assert.Single(ClientWorld.Requests<CSTroopsSetSkillPriority>(ProtocolType.CS_REQ_SET_SKILL_PRIORITY, 2));
    }

    [Fact]
    public void TroopUpgradeSendsTheCardAndStepItsConfirmChecked()
    {
        // One level confirmed for card 1; while its effect plays the step is raised and the panel
        // is handed troop 1's card 2, as a troop click does.
        UIBuduiUpgrade kUpgrade = ConfirmOneLevelOfCard1(2);
        UICamera.Notify(kUpgrade.m_kAddLv, "OnClick", null);
        kUpgrade.SetGuid(2);

        Assert.True(EngineHost.RunUntil(() => !kUpgrade.IsInvoking(), 500));
        CSCardUpgrade kUp = Assert.Single(ClientWorld.Requests<CSCardUpgrade>(ProtocolType.CS_CARD_UPGRADE, 1));
        Assert.Equal(new[] { 1, 1 }, new[] { kUp.cardguid, kUp.levelnum });
    }

    [Fact]
    public void TroopScreenHandsTheChosenTroopsCommanderToItsPanels()
    {
        AddCardRow(91101, 100);
        AddCardRow(91102, 50);
        AddCardRow(91103, 70);
        CSVCard.Instance().m_kItems[91103].strName = "third";
        CardsTests.SendCards(OneCard(1, 91101, 0), OneCard(2, 91102, 0), OneCard(3, 91103, 0));
        SendTroops(2, 0, 3);

        // The editor's part: the troop screen with its panels and slots, the portrait, a city camera.
        GameObject kAssets = new GameObject("assets");
        kAssets.SetActive(false);
        UIBudui kTemplate = Prefab<UIBudui>(kAssets, "UI/UI_BUDUI_Prefab");
        Widgets.Fill(kTemplate.m_kPanelUpgrade.AddComponent<UIBuduiUpgrade>());
        UIBuduiSuicong kSlots = kTemplate.m_kPanelRetinue.AddComponent<UIBuduiSuicong>();
        kSlots.m_sprAddCard = new UISprite[4];
        Widgets.Fill(kSlots);
        UIPortraitByGuid kPortrait = ClientWorld.Child(kAssets, "UIPortrait_Prefab").AddComponent<UIPortraitByGuid>();
        kPortrait.m_kUIPortrait = kPortrait.gameObject.AddComponent<UIPortrait>();
        Widgets.Fill(kPortrait.m_kUIPortrait);
        kPortrait.m_kUIPortrait.m_kPortrait.AddComponent<UITexture>();
        kPortrait.m_kUIPortrait.m_kOutline.AddComponent<UISprite>();
        EngineHost.RegisterPrefab("UI/UIPortrait_Prefab", kPortrait.gameObject);
        new GameObject("city camera").AddComponent<Camera>().gameObject.tag = "MainCamera";

        // Each troop's slot shows its commander. Opened on troop 0: the retinue panel shows its
        // commander's forward, the other slots empty.
        UIBudui kBudui = Singleton<UIManager>.Instance().ShowBuduiUI().GetComponent<UIBudui>();
        EngineHost.Frame();
        Assert.Equal("third\nLv.1", kBudui.m_kWarriorItems[1].m_lblWarriorName.text);
        UIBuduiSuicong kRetinue = kBudui.m_kPanelRetinue.GetComponent<UIBuduiSuicong>();
        UICamera.Notify(kBudui.m_kBtnRetinue, "OnClick", null);
        Assert.True(kRetinue.m_kChangeRetinue[0].activeSelf);
        Assert.False(kRetinue.m_kChangeRetinue[1].activeSelf);

        // The second troop's slot chosen on the upgrade panel shows its commander, card 3.
        UICamera.Notify(kBudui.m_kBtnUpgrade, "OnClick", null);
        UICamera.Notify(kBudui.m_kWarriorItems[1].gameObject, "OnClick", null);
        Assert.Equal(ConstString.BuduiUI_WuliColon + 70, kBudui.m_kPanelUpgrade.GetComponent<UIBuduiUpgrade>().m_curWuli.text);

        // The advance-star screen asks for the commander's card to advance it to the next one.
        AddCardRow(91104, 90);
        CSVCard.Instance().m_kItems[91104].nParentID = 91103;
        Prefab<UIBuduiShengxing>(kAssets, "UI/UI_AdvanceStar_Prefab");
        Prefab<UITitle>(kAssets, "UI/UI_TITLE_Prefab");
        Prefab<UIRemoteCard>(kAssets, "UI/UIBigCard_Prefab");
        UICamera.Notify(kBudui.m_kBtnAdvStar, "OnClick", null);
        Assert.Equal(ConstString.UI_AdvStar_NeedCard + "third", UnityEngine.Object.FindObjectOfType<UIBuduiShengxing>().m_kLabOblation.text);
    }

    // The editor's part for a prefab: its widgets, registered under its path.
    static T Prefab<T>(GameObject kAssets, string strPath) where T : Component
    {
        T kPart = ClientWorld.Child(kAssets, strPath).AddComponent<T>();
        Widgets.Fill(kPart);
        EngineHost.RegisterPrefab(strPath, kPart.gameObject);
        return kPart;
    }

    // The editor's part for a screen: its widgets, then a frame for its Start.
    // Cards 1 and 2 with troop 0 led by card 1 and troop 1 by nSecond, and one level of card 1
    // confirmed on the troop upgrade screen. Levels 1 and 2 priced (the shipped level table has no
    // rows).
    static UIBuduiUpgrade ConfirmOneLevelOfCard1(int nSecond)
    {
        AddCardRow(91101, 100);
        AddCardRow(91102, 50);
        CardsTests.SendCards(OneCard(1, 91101, 0), OneCard(2, 91102, 0));
        SendTroops(2, 0, nSecond);
        LimitAsset kLimit = new LimitAsset();
        kLimit.IntFlag.AddRange(new[] { SYSBuduiSystem.ms_troopcount, 100 });
        ClientWorld.Deliver(33, kLimit);
        SystemsWorld.Assets(1000000, 1000000, 0);

        CSVCardLevel.Item kLevel2 = new CSVCardLevel.Item();
        kLevel2.nTotalCardSoul = 100;
        CSVCardLevel.Instance().m_kItems[1] = new CSVCardLevel.Item();
        CSVCardLevel.Instance().m_kItems[2] = kLevel2;
        UIBuduiUpgrade kUpgrade = Screen<UIBuduiUpgrade>();
        try
        {
            kUpgrade.SetGuid(1);
            UICamera.Notify(kUpgrade.m_kConfirm, "OnClick", null);
        }
        finally
        {
            CSVCardLevel.Instance().m_kItems.Clear();
        }
        return kUpgrade;
    }

    static T Screen<T>() where T : Component
    {
        GameObject kRoot = new GameObject(typeof(T).Name);
        kRoot.SetActive(false);
        T kScreen = kRoot.AddComponent<T>();
        Widgets.Fill(kScreen);
        kRoot.SetActive(true);
        EngineHost.Frame();
        return kScreen;
    }

    static GameEvent Result(int nId, int nResult)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.intparam.Add(nId);
        kEvent.intparam.Add(nResult);
        return kEvent;
    }

    static void AddCardRow(int nId, int nForce)
    {
        CSVCard.Item kItem = new CSVCard.Item();
        kItem.id = nId;
        kItem.nQuality = 3;
        kItem.fForce = nForce;
        CSVCard.Instance().m_kItems[nId] = kItem;
    }

    static SCDataCards.OneCard OneCard(int nGuid, int nCsvId, int nAdvLevel)
    {
        SCDataCards.OneCard kCard = new SCDataCards.OneCard();
        kCard.guid = nGuid;
        kCard.cardID = nCsvId;
        kCard.caredLevel = 1;
        kCard.cardAdvLevel = nAdvLevel;
        kCard.arrStoneLevel.AddRange(new int[4]);
        kCard.arrStoneStar.AddRange(new int[4]);
        return kCard;
    }
}
