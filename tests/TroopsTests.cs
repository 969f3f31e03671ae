// Tests of the troops part: the formation and role changes sent to the server and its troop data
// read back, a warrior's numbers taken from the card table with its forward's bonus, and the
// equipment open and upgrade requests with their results.
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

public class TroopsTests : IDisposable
{
    public TroopsTests()
    {
        UiCardsWorld.Start();
    }

    public void Dispose()
    {
        UiCardsWorld.Stop();
    }

    // Five troops as the server sends them (data message 13), troop 0 led by card 1 with card 2 as
    // its forward; the troop limit (message 33) allows all five.
    static void SendTroops(int nForward)
    {
        SCDataTroops kData = new SCDataTroops();
        for (int i = 0; i < SYSBuduiSystem.ms_troopcount; i++)
        {
            kData.troops.Add(new SCDataTroops.OneTroop());
        }
        kData.troops[0].commandercardguid = 1;
        kData.troops[0].xianfengcardguid = nForward;
        kData.troops[0].zhanfa = 4;
        UiCardsWorld.Deliver(13, kData);
        LimitAsset kLimit = new LimitAsset();
        kLimit.IntFlag.Add(SYSBuduiSystem.ms_troopcount);
        UiCardsWorld.Deliver(33, kLimit);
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

        CSTroopsBuzhenInfo kPos = Assert.Single(UiCardsWorld.Requests<CSTroopsBuzhenInfo>(ProtocolType.CS_TROOPS_BUZHEN_INFO, 1));
        Assert.Equal(SYSBuduiSystem.ms_troopcount, kPos.positions.Count);
        Assert.Equal(3f, kPos.positions[0].fx);
        Assert.Equal(-6f, kPos.positions[0].fy);
        Assert.Equal(4, kPos.positions[0].zhanfa);
        CSTroopsRoleChanged kRole = Assert.Single(UiCardsWorld.Requests<CSTroopsRoleChanged>(ProtocolType.CS_TROOPS_ROLE_CHANGED, 1));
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
        SCDataCards kCards = new SCDataCards();
        kCards.cards.Add(OneCard(1, 91101, 0));
        kCards.cards.Add(OneCard(2, 91102, 1));
        kCards.arrCollectFlag = new byte[16];
        UiCardsWorld.Deliver(14, kCards);
        Singleton<SYSCardSystem>.Instance().Update();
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
        Assert.Equal(new List<int> { 230 }, Assert.Single(UiCardsWorld.Requests<GameEvent>(ProtocolType.CS_Equipment_Level_Up, 1)).intparam);
        Assert.Equal(new List<int> { 230, 1 }, Assert.Single(UiCardsWorld.Requests<GameEvent>(ProtocolType.CS_Equipment_Attribute_Level_Up, 1)).intparam);

        UiCardsWorld.Deliver((int)MessageID.MSG_EQUIPMENT_OPEN_RESULT, Result(230, (int)SpecialTypeValue.STV_ResultSuccess));
        UiCardsWorld.Deliver((int)MessageID.MSG_EQUIPMENT_UPGRADE, Result(230, 1));
        EquipmentAsset kAsset = new EquipmentAsset();
        EquipmentAssetData kOne = new EquipmentAssetData();
        kOne.EquipmentTypeID = 230;
        kAsset.AssetData.Add(kOne);
        UiCardsWorld.Deliver((int)MessageID.MSG_EQUIPMENT_ASSET, kAsset);

        Assert.Equal(nOpened + 1, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentOpenResult));
        Assert.Equal(nUpgraded, PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_EquipmentUpgradeResult));
        Assert.Equal(230, Assert.Single(kTroops.GetEquipmentAsset().AssetData).EquipmentTypeID);
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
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
