// Tests of the cards part: the card list sorted and filtered as the card screens build it, a card
// operation sent to the server and the server's card event applied, and the card lottery (the draw
// request, the drawn cards handed to the lottery screens, the draw refused when the cards are full).
using System;
using System.Collections.Generic;
using sanguoprotocol;
using Xunit;

public class CardsTests : IDisposable
{
    public CardsTests()
    {
        UiCardsWorld.Start();
        AddCardRow(91001, 3);
        AddCardRow(91002, 3);
        AddCardRow(91003, 2);
    }

    public void Dispose()
    {
        UiCardsWorld.Stop();
    }

    static void AddCardRow(int nId, int nQuality)
    {
        CSVCard.Item kItem = new CSVCard.Item();
        kItem.id = nId;
        kItem.nQuality = nQuality;
        CSVCard.Instance().m_kItems[nId] = kItem;
    }

    static SCDataCards.OneCard OneCard(int nGuid, int nCsvId, int nLevel)
    {
        SCDataCards.OneCard kCard = new SCDataCards.OneCard();
        kCard.guid = nGuid;
        kCard.cardID = nCsvId;
        kCard.caredLevel = nLevel;
        kCard.arrStoneLevel.AddRange(new int[4]);
        kCard.arrStoneStar.AddRange(new int[4]);
        return kCard;
    }

    // The player's cards as the server sends them (data message 14), taken in by the card
    // system's frame update.
    static void SendCards(params SCDataCards.OneCard[] arrCards)
    {
        SCDataCards kData = new SCDataCards();
        kData.cards.AddRange(arrCards);
        kData.arrCollectFlag = new byte[16];
        UiCardsWorld.Deliver(14, kData);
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

        List<int> kGuids = null;
        kGen.Gen(ref kGuids);

        Assert.Equal(new[] { 2, 4, 1 }, kGuids);
    }

    [Fact]
    public void UpgradeGoesToTheServerAndItsCardEventRaisesTheCard()
    {
        SendCards(OneCard(1, 91001, 5));

        Singleton<SYSCardSystem>.Instance().UpgradeCard(1, 3);
        CSCardUpgrade kReq = Assert.Single(UiCardsWorld.Requests<CSCardUpgrade>(ProtocolType.CS_CARD_UPGRADE, 1));
        Assert.Equal(1, kReq.cardguid);
        Assert.Equal(3, kReq.levelnum);

        GameEvent kEvent = new GameEvent();
        kEvent.eventtype = EventType.ET_RECIEVE_CARD;
        kEvent.intparam.AddRange(new[] { (int)ECardOperation.CO_UPGRADE, 1, 91001, 8, 0, 0, 0 });
        UiCardsWorld.Deliver(700, kEvent);
        UiCardsWorld.Deliver((int)MessageProtocol.MTG_UpgradeSuccess, new GameEvent());

        Assert.Equal(8, Singleton<SYSCardSystem>.Instance().FindOneCard(1).GetLevel());
        Assert.False(Singleton<SYSMsgWaitSystem>.Instance().m_bShow);
    }

    [Fact]
    public void LotteryDrawSendsTheChosenModeAndHandsTheDrawnCardsToTheScreens()
    {
        SendCards(OneCard(1, 91001, 5));
        Card kDrawn = null;
        List<Card> kShown = null;
        MessageHandler<Card, List<Card>> rOnDraw = (kReal, kLie) => { kDrawn = kReal; kShown = kLie; };
        MessageHelper.AddListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, rOnDraw);
        try
        {
            MessageHelper.Broadcast(MessageName.MN_LotteryTypeChange, (int)ECardLotteryType.CLT_RMB);
            MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, 1);
            Assert.Null(MessageDispatcher.Instance().FireSendLotteryRequest());
            CSLotteryCard kReq = Assert.Single(UiCardsWorld.Requests<CSLotteryCard>(ProtocolType.CS_LOTTERY_CARD, 1));
            Assert.Equal((int)ECardLotteryType.CLT_RMB, kReq.lotterytype);
            Assert.Equal(1, kReq.times);

            SCLotteryCard kReply = new SCLotteryCard();
            kReply.cards.Add(OneCard(5, 91002, 1));
            kReply.liecards.Add(OneCard(0, 91003, 1));
            kReply.liecards.Add(OneCard(0, 91001, 1));
            UiCardsWorld.Deliver((int)ProtocolType.SC_LOTTERY_CARD, kReply);
        }
        finally
        {
            MessageHelper.RemoveListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, rOnDraw);
        }

        Assert.Equal(91002, kDrawn.GetCsvId());
        Assert.Equal(new[] { 91003, 91001 }, kShown.ConvertAll(c => c.GetCsvId()));
    }

    [Fact]
    public void LotteryDrawIsRefusedWhenTheCardsWouldPassTheLimit()
    {
        SCDataCards.OneCard[] arrCards = new SCDataCards.OneCard[SYSCardSystem.MAX_CARD_COUNT];
        for (int i = 0; i < arrCards.Length; i++)
        {
            arrCards[i] = OneCard(i + 1, 91001, 1);
        }
        SendCards(arrCards);
        MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, 1);

        Assert.Equal(ConstString.CardCopiesFull, MessageDispatcher.Instance().FireSendLotteryRequest());
        Assert.Empty(UiCardsWorld.Requests<CSLotteryCard>(ProtocolType.CS_LOTTERY_CARD, 1));
    }
}
