using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Server broadcasts (the scrolling news line). A broadcast is the game event EVENT_BROADCAST with
/// the broadcast id at intparam[0], its values after it and its names in strparam. The system that
/// registered for the id turns it into text; texts wait in arrival order until the news line pops
/// them.
/// </summary>
public class SYSBroadcastSystem : Singleton<SYSBroadcastSystem>
{
    public const int EVENT_BROADCAST = 7000;

    public delegate bool BroadcastParseFunc(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput);

    private Dictionary<int, BroadcastParseFunc> m_kParseFuncs = new Dictionary<int, BroadcastParseFunc>();
    private Queue<string> m_kTexts = new Queue<string>();

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EVENT_BROADCAST, OnBroadcast);
    }

    /// <summary>
    /// A later registration for the same id replaces the earlier one.
    /// </summary>
    public void RegisterParseFunc(int nBroadcastID, BroadcastParseFunc rFunc)
    {
        m_kParseFuncs[nBroadcastID] = rFunc;
    }

    void OnBroadcast()
    {
        GameEvent kEvent = PlayerData.Instance().GetGameEvent();
        if (kEvent == null || kEvent.intparam.Count < 1)
        {
            return;
        }
        int nBroadcastID = kEvent.intparam[0];
        BroadcastParseFunc rFunc;
        if (!m_kParseFuncs.TryGetValue(nBroadcastID, out rFunc))
        {
            return;
        }
        List<int> kInts = kEvent.intparam.GetRange(1, kEvent.intparam.Count - 1);
        string strText;
        if (rFunc(nBroadcastID, kEvent.strparam, kInts, out strText) && !string.IsNullOrEmpty(strText))
        {
            m_kTexts.Enqueue(strText);
        }
    }

    /// <summary>
    /// Gives the oldest waiting text; on an empty queue strText is empty and false is returned.
    /// </summary>
    public bool PopOneBroadcastText(ref string strText)
    {
        strText = string.Empty;
        if (m_kTexts.Count == 0)
        {
            return false;
        }
        strText = m_kTexts.Dequeue();
        return true;
    }
}
