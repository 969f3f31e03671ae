using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Secret markets (CSVSMarket rows). A market's stock arrives as the game event EVENT_SMARKET_INFO:
/// intparam = market id, activity open (0/1), discount in percent, item count, then that many
/// item ids (CSVSMarketItem) and that many bought counts. Each arrival moves DTI_SMarket on.
/// </summary>
public class SYSSMarket : Singleton<SYSSMarket>
{
    public enum Market
    {
        MK_POINT = 1,
    }

    public class SMarket
    {
        public int m_iCsvID;
        public bool m_bActivityOpen;
        public double m_fDiscount = 1.0;
        public int m_iItemCount;
        public int[] m_arrItems = new int[0];
        public int[] m_arrBuyCount = new int[0];
    }

    //event types
    public const int EVENT_SMARKET_INFO = 801;
    public const int EVENT_QUERY_SMARKET = 802;
    public const int EVENT_REFRESH_SMARKET = 803;
    public const int EVENT_BUY_SMARKET = 804;

    private int m_iCurMarketID;
    private Dictionary<int, SMarket> m_kMarkets = new Dictionary<int, SMarket>();

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EVENT_SMARKET_INFO, OnSMarketInfo);
    }

    void OnSMarketInfo()
    {
        GameEvent kEvent = PlayerData.Instance().GetGameEvent();
        List<int> kParam = kEvent.intparam;
        if (kParam.Count < 4)
        {
            return;
        }
        int nCount = kParam[3];
        if (nCount < 0 || kParam.Count < 4 + nCount * 2)
        {
            return;
        }
        SMarket kMarket = new SMarket();
        kMarket.m_iCsvID = kParam[0];
        kMarket.m_bActivityOpen = kParam[1] != 0;
        kMarket.m_fDiscount = kParam[2] / 100.0;
        kMarket.m_iItemCount = nCount;
        kMarket.m_arrItems = kParam.GetRange(4, nCount).ToArray();
        kMarket.m_arrBuyCount = kParam.GetRange(4 + nCount, nCount).ToArray();
        m_kMarkets[kMarket.m_iCsvID] = kMarket;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_SMarket);
    }

    /// <summary>
    /// Opens the market: the stock is asked for and the market becomes the current one.
    /// </summary>
    public void QuerySMarket(int iMarketID)
    {
        m_iCurMarketID = iMarketID;
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_QUERY_SMARKET, iMarketID);
    }

    /// <summary>
    /// New stock for the price of refresh option nMoneyIndex (0 or 1) of the market's row.
    /// </summary>
    public void RefreshSMarket(int iMarketID, int nMoneyIndex)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REFRESH_SMARKET, iMarketID, nMoneyIndex);
    }

    public void BuyItem(int iMarketID, int iPosition)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_BUY_SMARKET, iMarketID, iPosition);
    }

    public int GetSMarketID()
    {
        return m_iCurMarketID;
    }

    /// <summary>
    /// The stock of the current market; null until it has arrived.
    /// </summary>
    public SMarket GetSMarket()
    {
        SMarket kMarket;
        m_kMarkets.TryGetValue(m_iCurMarketID, out kMarket);
        return kMarket;
    }
}
