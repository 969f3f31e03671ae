// Tests of the cards: the card list sorted and filtered as the card screens build it, the card
// operations (upgrade; advance, decompose, smriti, compound, card stone) sent to the server and the
// server's replies applied, an advance refused for want of card soul, and the card lottery (the draw
// request, the drawn cards handed to the lottery screens, the draw refused when the cards are full).
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so every test runs between a fresh ClientWorld.Start
/// in the constructor and ClientWorld.Stop in Dispose.
/// </summary>
public class CardsTests : IDisposable
{
    /// <summary>
    /// The three card rows give qualities the tests depend on. 91001 and 91002 are quality 3 and
    /// 91003 is quality 2, so a quality-3 filter keeps only the first two.
    /// </summary>
    public CardsTests()
    {
        ClientWorld.Start();
        AddCardRow(91001, 3);
        AddCardRow(91002, 3);
        AddCardRow(91003, 2);
    }

    public void Dispose()
    {
        ClientWorld.Stop();
    }

    /// <summary>
    /// Writes straight into the table's item dictionary through the indexer, so a row with the same
    /// id is replaced rather than refused. Only the id and quality are set; every other field keeps
    /// its default.
    /// </summary>
    static void AddCardRow(int nId, int nQuality)
    {
        CSVCard.Item kItem = new CSVCard.Item();
        kItem.id = nId;
        kItem.nQuality = nQuality;
        CSVCard.Instance().m_kItems[nId] = kItem;
    }

    /// <summary>
    /// Fills four zero entries for stone levels and four for stone stars. A card built here
    /// therefore starts with no stone raised, and the stone slot index read later (slot 2 in the
    /// operations test) exists.
    /// </summary>
    static SCDataCards.OneCard OneCard(int nGuid, int nCsvId, int nLevel)
    {
        SCDataCards.OneCard kCard = new SCDataCards.OneCard();
        kCard.guid = nGuid;
        kCard.cardID = nCsvId;
        kCard.caredLevel = nLevel;
        // Both stone lists are filled with zeros in the same count.
        kCard.arrStoneLevel.AddRange(new int[4]);
        kCard.arrStoneStar.AddRange(new int[4]);
        return kCard;
    }

    // The player's cards as the server sends them (data message 14), taken in by the card
    // system's frame update.
    internal static void SendCards(params SCDataCards.OneCard[] arrCards)
    {
        SCDataCards kData = new SCDataCards();
        kData.cards.AddRange(arrCards);
        kData.arrCollectFlag = new byte[16];
        ClientWorld.Deliver(14, kData);
        Singleton<SYSCardSystem>.Instance().Update();
    }

    [Fact]
    public void CardListKeepsTheChosenQualityHighestLevelFirst()
    {
        SendCards(OneCard(1, 91001, 5), OneCard(2, 91002, 9), OneCard(3, 91003, 20), OneCard(4, 91001, 7));
        CardFilterController kFilters = new CardFilterController();
        kFilters.AddQualityFilter(new List<int> { 3 });
        CardSorter kSorter = new CardSorter();
        kSorter.AddComparer(new CardLevelComparer(CardLevelComparer.LEVEL_SORT_TYPE.LST_BIG_IN_FRONT));
        CardListGenerator kGen = new CardListGenerator();
        kGen.SetFitlerController(kFilters);
        kGen.SetSorter(kSorter);

        // Gen assigns the list through the ref parameter, so starting from null shows the caller
        // need not supply a list.
        List<int> kGuids = null;
        kGen.Gen(ref kGuids);

        // Guid 3 has the highest level (20) but is dropped because 91003 is quality 2. The rest
        // are ordered by level descending: guid 2 (level 9), guid 4 (level 7), guid 1 (level 5).
        Assert.Equal(new[] { 2, 4, 1 }, kGuids);
    }

    [Fact]
    public void CommonValueFourGoesFirstInBothDirections()
    {
        // Row 91004 is added only in this test, with uncommon value 4. 91002 gets value 1 and
        // 91001 keeps the default.
        AddCardRow(91004, 3);
        CSVCard.Instance().m_kItems[91004].nUncommon = 4;
        CSVCard.Instance().m_kItems[91002].nUncommon = 1;
        SendCards(OneCard(1, 91004, 1), OneCard(2, 91002, 1), OneCard(3, 91001, 1));
        CardSorter kBig = new CardSorter();
        kBig.AddComparer(new CardCommonComparer(CardCommonComparer.TYPE_SORT_TYPE.TST_BIG_IN_FRONT));
        CardSorter kSmall = new CardSorter();
        kSmall.AddComparer(new CardCommonComparer(CardCommonComparer.TYPE_SORT_TYPE.TST_SML_IN_FRONT));

        // The lists hold card guids and are sorted in place through ref. Both start in the same
        // order so the two directions can be compared.
        List<int> kBigFirst = new List<int> { 1, 2, 3 };
        kBig.Sort(ref kBigFirst);
        List<int> kSmallFirst = new List<int> { 1, 2, 3 };
        kSmall.Sort(ref kSmallFirst);

        Assert.Equal(new[] { 1, 2, 3 }, kBigFirst);
        // In the smallest-first direction, guid 1 (value 4) still leads. Then guid 3 (91001, value
        // left unset) comes before guid 2 (value 1).
        Assert.Equal(new[] { 1, 3, 2 }, kSmallFirst);
    }

    [Fact]
    public void CardSelectSortsTheListByTheSortTypePicked()
    {
        SendCards(OneCard(1, 91003, 1), OneCard(2, 91001, 1));
        GameObject kBigCard = new GameObject("UIBigCard_Prefab");
        kBigCard.AddComponent<UIPlayerCard>();
        kBigCard.SetActive(false);
        EngineHost.RegisterPrefab("UI/UIBigCard_Prefab", kBigCard);
        UICardSelect kSelect = SystemsWorld.Build<UICardSelect>();
        kSelect.m_kUIDragPanel = ClientWorld.Child(kSelect.gameObject, "panel").AddComponent<UT_UIDragPanel>();
        Widgets.Fill(kSelect);
        EngineHost.Frame();
        CardListGenerator kGen = new CardListGenerator();
        // A sorter with no comparers and no filter controller leave the cards in the order sent.
        // With SST_None the panel therefore shows 1 then 2.
        kGen.SetSorter(new CardSorter());
        kSelect.SetParams(kGen, ESelectMode.SM_Single, ESelectSortType.SST_None, false);
        Assert.Equal(new object[] { 1, 2 }, kSelect.m_kUIDragPanel.GetData());

        // The first sort button is quality, biggest first.
        UICamera.Notify(kSelect.m_kSortType[0], "OnClick", null);

        // Sorting by quality, biggest first, puts guid 2 (91001, quality 3) ahead of guid 1
        // (91003, quality 2).
        Assert.Equal(new object[] { 2, 1 }, kSelect.m_kUIDragPanel.GetData());
    }

    [Fact]
    public void UpgradeGoesToTheServerAndItsCardEventRaisesTheCard()
    {
        SendCards(OneCard(1, 91001, 5));

        // The second argument is the number of levels to add; it goes out unchanged as levelnum.
        Singleton<SYSCardSystem>.Instance().UpgradeCard(1, 3);
        CSCardUpgrade kReq = Assert.Single(ClientWorld.Requests<CSCardUpgrade>(ProtocolType.CS_CARD_UPGRADE, 1));
        Assert.Equal(1, kReq.cardguid);
        Assert.Equal(3, kReq.levelnum);

        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = EventType.ET_RECIEVE_CARD;
        // The parameters are laid out as operation, card guid, csv id, level, advanced level,
        // stone slot and stone level. The level 8 here is the old 5 plus the 3 requested, and the
        // card takes it from this event.
        kEvent.intparam.AddRange(new[] { (int)ECardOperation.CO_UPGRADE, 1, 91001, 8, 0, 0, 0 });
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kEvent);
        // After the upgrade reply message, the test checks that the message-wait display is not
        // left showing.
        ClientWorld.Deliver((int)MessageProtocol.MTG_UpgradeSuccess, new GameEvent());

        Assert.Equal(8, Singleton<SYSCardSystem>.Instance().FindOneCard(1).GetLevel());
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }

    /// <summary>
    /// Sends one card event in the same parameter layout as the upgrade test, so each server reply
    /// below is a single call.
    /// </summary>
    internal static void CardEvent(params int[] arrParams)
    {
        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = EventType.ET_RECIEVE_CARD;
        kEvent.intparam.AddRange(arrParams);
        ClientWorld.Deliver(SYSEventSystem.GAME_EVENT_MSG, kEvent);
    }

    [Fact]
    public void CardOperationsGoToTheServerAndTheirRepliesUpdateTheCards()
    {
        // Card 1 (level 30) is the one advanced and stone-upgraded. Cards 2 to 4, all 91002, are
        // offered as sacrifices, and card 5 is decomposed.
        SendCards(OneCard(1, 91001, 30), OneCard(2, 91002, 1), OneCard(3, 91002, 1), OneCard(4, 91002, 1), OneCard(5, 91003, 1));
        SYSCardSystem kCards = Singleton<SYSCardSystem>.Instance();
        PlayerData kData = PlayerData.Instance();
        // The dirty flags may already be nonzero, so their values are read first and the asserts
        // expect each to rise by exactly one.
        int nAdvanced = kData.GetDataDirtyFlag(DataTypeIndex.DTI_AdvanceSuccess);
        int nSmriti = kData.GetDataDirtyFlag(DataTypeIndex.DTI_SmritiCard);
        int nStone = kData.GetDataDirtyFlag(DataTypeIndex.DTI_StoneUpgradeSuccess);
        int nCompounded = 0;
        MessageHandler rOnCompound = () => nCompounded++;
        // The listener counts compound-success broadcasts. It is removed in the finally block so a
        // failed assert does not leave it registered.
        MessageHelper.AddListener(MessageName.MN_CompoundSucess, rOnCompound);
        try
        {
            kCards.AdvancedCard(1, new List<int> { 2, 3, 4 });
            kCards.Decompose(new List<int> { 5 });
            Assert.True(kCards.SmritiCard(1, 2, 1));
            // Compound is not sent on a protocol of its own. It goes as a game event of type
            // ET_CardCompound carrying the csv id 91003, as the asserts further down check.
            Assert.True(kCards.Compound(91003));
            // The stone upgrade is sent as a game event on CS_CARDSTONE_UPGRADE with the
            // parameters card guid 1 and slot 2.
            kCards.SendStoneUpgrade(1, 2);

            CSCardAdvanced kAdv = Assert.Single(ClientWorld.Requests<CSCardAdvanced>(ProtocolType.CS_CARD_ADVANCED, 1));
            Assert.Equal(1, kAdv.advcardguid);
            Assert.Equal(new[] { 2, 3, 4 }, kAdv.sacrificeCardList);
            Assert.Equal(new[] { 5 }, Assert.Single(ClientWorld.Requests<CSCardDecompose>(ProtocolType.CS_CARD_DECOMPOSE, 1)).cardguid);
            CSCardSmritiRequest kSmriti = Assert.Single(ClientWorld.Requests<CSCardSmritiRequest>(ProtocolType.CS_CARD_SMRITI_REQUEST, 1));
            Assert.Equal(new[] { 1, 2, 1 }, new[] { kSmriti.nInCardGuid, kSmriti.nOutCardGuid, kSmriti.nSmritiLevel });
            GameEvent kCompound = Assert.Single(ClientWorld.Requests<GameEvent>((sanguoprotocol.ProtocolType)SYSEventSystem.GAME_EVENT_MSG, 1));
            Assert.Equal((int)EventType.ET_CardCompound, kCompound.eventtype);
            Assert.Equal(new[] { 91003 }, kCompound.intparam);
            Assert.Equal(new[] { 1, 2 }, Assert.Single(ClientWorld.Requests<GameEvent>(ProtocolType.CS_CARDSTONE_UPGRADE, 1)).intparam);

            // The advanced reply carries advanced level 1 in the fifth parameter. Of the three
            // sacrifices, only guid 2 gets a delete reply, and the test checks only guid 2 as
            // removed.
            CardEvent((int)ECardOperation.CO_ADVANCED, 1, 91001, 30, 1, 0, 0);
            CardEvent((int)ECardOperation.CO_DELETE, 2, 0, 0, 0, 0, 0);
            CardEvent((int)ECardOperation.CO_DELETE, 5, 0, 0, 0, 0, 0);
            // Slot 2 of card 1 goes to stone level 4, which GetStoneLevel(1, 2) reads back.
            CardEvent((int)ECardOperation.CO_UPGSTONE, 1, 91001, 30, 1, 2, 4);
            // The compound reply adds card 6; the test checks it only through the single
            // compound-success broadcast.
            CardEvent((int)ECardOperation.CO_COMPOUND, 6, 91003, 1, 0, 0, 0);
            // Each of these three reply messages raises its own dirty flag once; the asserts after
            // the finally block compare them with the values read before.
            ClientWorld.Deliver((int)MessageProtocol.MTG_AdvanceSuccess, new GameEvent());
            ClientWorld.Deliver((int)MessageProtocol.MTG_RecSmritiCard, new GameEvent());
            ClientWorld.Deliver((int)MessageProtocol.MTG_StoneUpgrade, new GameEvent());
        }
        finally
        {
            MessageHelper.RemoveListener(MessageName.MN_CompoundSucess, rOnCompound);
        }

        Assert.Equal(1, kCards.FindOneCard(1).GetAdvancedLevel());
        Assert.Equal(4, kCards.GetStoneLevel(1, 2));
        Assert.Null(kCards.FindOneCard(2));
        Assert.Null(kCards.FindOneCard(5));
        Assert.Equal(1, nCompounded);
        Assert.Equal(nAdvanced + 1, kData.GetDataDirtyFlag(DataTypeIndex.DTI_AdvanceSuccess));
        Assert.Equal(nSmriti + 1, kData.GetDataDirtyFlag(DataTypeIndex.DTI_SmritiCard));
        Assert.Equal(nStone + 1, kData.GetDataDirtyFlag(DataTypeIndex.DTI_StoneUpgradeSuccess));
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }

    [Fact]
    public void StonePanelOfACardWithNoGemRaisedShowsItsLightFromNothing()
    {
        SendCards(OneCard(1, 91001, 1));
        UICardStone kPanel = SystemsWorld.Build<UICardStone>();
        // The panel's arrays come with fixed lengths, and each slot is filled with a label and a
        // stone button whose star textures are created too. SetCardData can then write to all of
        // them.
        for (int i = 0; i < kPanel.m_kStoneBtn.Length; i++)
        {
            kPanel.m_kStoneNum[i] = ClientWorld.Child(kPanel.gameObject, "num" + i).AddComponent<UILabel>();
            kPanel.m_kStoneBtn[i] = SystemsWorld.Build<UISiShengShiItem>();
            for (int j = 0; j < kPanel.m_kStoneBtn[i].m_kStar.Length; j++)
            {
                kPanel.m_kStoneBtn[i].m_kStar[j] = ClientWorld.Child(kPanel.m_kStoneBtn[i].gameObject, "star" + j).AddComponent<UITexture>();
            }
        }

        kPanel.SetCardData(1);

        // With every stone slot at zero, the light count before the slash is 0.
        Assert.Equal(ConstString.Stone_Light + "0/120", kPanel.m_kLight.text);
    }

    [Fact]
    public void AdvanceIsRefusedWithoutTheCardSoulItCosts()
    {
        // The price of advanced level 1 (the shipped table has no rows).
        CSVCardAdvanced.Item kPrice = new CSVCardAdvanced.Item();
        kPrice.id = 1;
        kPrice.nVCardUpgSoul = 500;
        CSVCardAdvanced.Instance().m_kItems[1] = kPrice;
        try
        {
            SendCards(OneCard(1, 91001, 30), OneCard(2, 91002, 1), OneCard(3, 91002, 1), OneCard(4, 91002, 1));
            // The first amount, 499, is one below the 500 the label shows. The button must refuse
            // the advance.
            SystemsWorld.Assets(499, 0, 0);
            // Earlier notices are cleared so the assert sees only the one raised by this click.
            SYSInfoSystem.Instance().m_kUIMessageNotices.Clear();
            UICardAdvance kPanel = SystemsWorld.Build<UICardAdvance>();
            EngineHost.Frame();
            kPanel.SetCardData(1);
            Assert.Equal("500", kPanel.m_kLabelNeedSoul.text);

            UICamera.Notify(kPanel.m_kBtnAdvance, "OnClick", null);
        }
        finally
        {
            // The price row is removed even on failure, so later tests see the table without it.
            CSVCardAdvanced.Instance().m_kItems.Remove(1);
        }

        Assert.Equal(new[] { ConstString.CardSoulNotEnough }, SYSInfoSystem.Instance().m_kUIMessageNotices);
        // The refusal shows only a notice: no screen other than a full-screen one is opened, and
        // no advance request is sent.
        Assert.False(Singleton<UIManager>.Instance().AnyNotFullUIIsOpen());
        Assert.Empty(ClientWorld.Requests<CSCardAdvanced>(ProtocolType.CS_CARD_ADVANCED, 1));
    }

    [Fact]
    public void LotteryDrawSendsTheChosenModeAndHandsTheDrawnCardsToTheScreens()
    {
        SendCards(OneCard(1, 91001, 5));
        Card kDrawn = null;
        List<Card> kShown = null;
        // The handler receives the card actually drawn and the list of cards shown alongside it,
        // in the order the reply lists them.
        MessageHandler<Card, List<Card>> rOnDraw = (kReal, kLie) => { kDrawn = kReal; kShown = kLie; };
        MessageHelper.AddListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, rOnDraw);
        try
        {
            MessageHelper.Broadcast(MessageName.MN_LotteryTypeChange, (int)ECardLotteryType.CLT_RMB);
            MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, 1);
            // A null return means the request was sent. A refusal returns its notice text instead,
            // as the next test shows.
            Assert.Null(MessageDispatcher.Instance().FireSendLotteryRequest());
            CSLotteryCard kReq = Assert.Single(ClientWorld.Requests<CSLotteryCard>(ProtocolType.CS_LOTTERY_CARD, 1));
            Assert.Equal((int)ECardLotteryType.CLT_RMB, kReq.lotterytype);
            Assert.Equal(1, kReq.times);

            SCLotteryCard kReply = new SCLotteryCard();
            kReply.cards.Add(OneCard(5, 91002, 1));
            // The shown cards carry guid 0; only their csv ids are checked, in the order they were
            // added.
            kReply.liecards.Add(OneCard(0, 91003, 1));
            kReply.liecards.Add(OneCard(0, 91001, 1));
            ClientWorld.Deliver((int)ProtocolType.SC_LOTTERY_CARD, kReply);
        }
        finally
        {
            MessageHelper.RemoveListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, rOnDraw);
        }

        // The drawn card is built from the reply's single entry in cards, here csv id 91002.
        Assert.Equal(91002, kDrawn.GetCsvId());
        Assert.Equal(new[] { 91003, 91001 }, kShown.ConvertAll(c => c.GetCsvId()));
    }

    [Fact]
    public void LotteryDrawIsRefusedWhenTheCardsWouldPassTheLimit()
    {
        // Guids run from 1 to MAX_CARD_COUNT, so the player already holds the limit, and one more
        // draw would pass it.
        SCDataCards.OneCard[] arrCards = new SCDataCards.OneCard[SYSCardSystem.MAX_CARD_COUNT];
        for (int i = 0; i < arrCards.Length; i++)
        {
            arrCards[i] = OneCard(i + 1, 91001, 1);
        }
        SendCards(arrCards);
        MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, 1);

        // The draw is refused before anything is sent, returning CardCopiesFull, even though no
        // lottery type was chosen in this test.
        Assert.Equal(ConstString.CardCopiesFull, MessageDispatcher.Instance().FireSendLotteryRequest());
        Assert.Empty(ClientWorld.Requests<CSLotteryCard>(ProtocolType.CS_LOTTERY_CARD, 1));
    }
}
