using System.Collections.Generic;
using System.IO;
using sanguoprotocol;

/// <summary>
/// The card lottery: the shop's item and mode screens set the lottery type and the draw count by
/// message; a draw sends CSLotteryCard, and the SCLotteryCard reply (the drawn card first, then the
/// cards shown beside it) is handed to the lottery screens by MN_LotteryCardRsp.
/// </summary>
public class SYSLotteryCard : Singleton<SYSLotteryCard>
{
    int m_nLotType = 0;
    int m_nTimes = 1;

    public void Init()
    {
        MessageHelper.AddListener<int>(MessageName.MN_LotteryTypeChange, OnLotteryTypeChange);
        MessageHelper.AddListener<int>(MessageName.MN_LotteryTimesChange, OnLotteryTimesChange);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_LOTTERY_CARD, new MessageDispatcher.GameMsgFunc(OnLotteryCardRsp));
        MessageDispatcher.Instance().m_kOnSendLotteryRequest += SendLotteryRequest;
    }

    public int GetLotType()
    {
        return m_nLotType;
    }

    public int GetLotTimes()
    {
        return m_nTimes;
    }

    /// <summary>
    /// Sends the draw and returns null, or returns the notice of a refused draw: the cards drawn
    /// must still fit under MAX_CARD_COUNT.
    /// </summary>
    public string SendLotteryRequest()
    {
        if (Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count + m_nTimes > SYSCardSystem.MAX_CARD_COUNT)
        {
            return ConstString.CardCopiesFull;
        }

        CSLotteryCard kReq = new CSLotteryCard();
        kReq.lotterytype = m_nLotType;
        kReq.times = m_nTimes;
        Game.Instance().GetNetMsgSender().Send(kReq, ProtocolType.CS_LOTTERY_CARD);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_LOTTERY_CARD, 0.1f, 5.0f);
        return null;
    }

    void OnLotteryTypeChange(int nType)
    {
        m_nLotType = nType;
    }

    void OnLotteryTimesChange(int nTimes)
    {
        m_nTimes = nTimes;
    }

    void OnLotteryCardRsp(int iMsgType, MemoryStream kStream)
    {
        SCLotteryCard kRsp = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCLotteryCard)) as SCLotteryCard;
        if (kRsp == null || kRsp.cards == null || kRsp.cards.Count == 0)
        {
            return;
        }

        Card kRealCard = SYSCardSystem.ParseOneCardFromProto(kRsp.cards[0]);
        List<Card> kLieCards = new List<Card>();
        if (kRsp.liecards != null)
        {
            foreach (SCDataCards.OneCard kOneCard in kRsp.liecards)
            {
                kLieCards.Add(SYSCardSystem.ParseOneCardFromProto(kOneCard));
            }
        }
        MessageHelper.Broadcast<Card, List<Card>>(MessageName.MN_LotteryCardRsp, kRealCard, kLieCards);
    }
}
