/*
 * A lazily created single instance keeps two tables of multicast delegates keyed by integer type,
 * one for server messages and one for game events, plus three events for the UI and the lottery
 * request. Callers register with RegeditMsgFunc or RegeditEventFunc and must unregister with an
 * equal delegate, since removal matches by delegate equality. ProcessMsg gives each handler its
 * own read-only stream over the same body, so one handler's reading does not move another's
 * position. A table entry stays in place after its last handler is removed, which is why both
 * process methods check for null.
 */
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Hands each server message to every function registered for its type, and each game event to
/// every function registered for its event type.
/// </summary>
public class MessageDispatcher
{
    public delegate void GameMsgFunc(int iMsgType, MemoryStream kStream);
    public delegate void GameEventFunc();
    public delegate void MsgHandlerCBFunc();
    public delegate void UIEventFunc();
    public delegate string RequestFunc();

    // Message types of the remote players around the player in the city.
    public enum CSMsgs
    {
        CS_VIEW_ADD = 5101,
        CS_VIEW_REMOVE = 5102,
        CS_VIEW_POSITION_DIFF = 5103,
    }

    /// <summary>
    /// Created on the first Instance call and kept from then on.
    /// </summary>
    private static MessageDispatcher ms_kInstance;

    /// <summary>
    /// Each value is a multicast delegate combined per message type; it can hold null once every
    /// handler has been removed.
    /// </summary>
    private Dictionary<int, GameMsgFunc> m_kMsgFuncs = new Dictionary<int, GameMsgFunc>();
    private Dictionary<int, GameEventFunc> m_kEventFuncs = new Dictionary<int, GameEventFunc>();

    /// <summary>
    /// Raised with no arguments by FireOnClearUI and FireScreenChange.
    /// </summary>
    public event UIEventFunc m_kOnClearUI;
    public event UIEventFunc m_kOnScreenChange;
    /// <summary>
    /// When several handlers subscribe, the last one's return value is what FireSendLotteryRequest
    /// returns.
    /// </summary>
    public event RequestFunc m_kOnSendLotteryRequest;

    public static MessageDispatcher Instance()
    {
        if (ms_kInstance == null)
        {
            ms_kInstance = new MessageDispatcher();
        }
        return ms_kInstance;
    }

    /// <summary>
    /// TryGetValue leaves rOld null when the type is new, and null plus a delegate is just that
    /// delegate; registering the same function twice makes it run twice.
    /// </summary>
    public void RegeditMsgFunc(int iMsgType, GameMsgFunc rFunc)
    {
        GameMsgFunc rOld;
        m_kMsgFuncs.TryGetValue(iMsgType, out rOld);
        m_kMsgFuncs[iMsgType] = rOld + rFunc;
    }

    /// <summary>
    /// Delegate subtraction removes the last matching occurrence; removing a function that was
    /// never added leaves the chain unchanged.
    /// </summary>
    public void UnRegeditMsgFunc(int iMsgType, GameMsgFunc rFunc)
    {
        GameMsgFunc rOld;
        if (m_kMsgFuncs.TryGetValue(iMsgType, out rOld))
        {
            m_kMsgFuncs[iMsgType] = rOld - rFunc;
        }
    }

    public void RegeditEventFunc(int iEventType, GameEventFunc rFunc)
    {
        GameEventFunc rOld;
        m_kEventFuncs.TryGetValue(iEventType, out rOld);
        m_kEventFuncs[iEventType] = rOld + rFunc;
    }

    /// <summary>
    /// Unsigned overload that stores under the same key as the int overload when the value fits in
    /// an int.
    /// </summary>
    public void RegeditEventFunc(uint iEventType, GameEventFunc rFunc)
    {
        RegeditEventFunc((int)iEventType, rFunc);
    }

    public void UnRegeditEventFunc(int iEventType, GameEventFunc rFunc)
    {
        GameEventFunc rOld;
        if (m_kEventFuncs.TryGetValue(iEventType, out rOld))
        {
            m_kEventFuncs[iEventType] = rOld - rFunc;
        }
    }

    /// <summary>
    /// Each function reads the message from its start.
    /// </summary>
    public void ProcessMsg(int iMsgType, byte[] kBody)
    {
        // A missing entry and an entry emptied by unregistering both mean nobody handles the
        // message.
        GameMsgFunc rFuncs;
        if (!m_kMsgFuncs.TryGetValue(iMsgType, out rFuncs) || rFuncs == null)
        {
            return;
        }
        // GetInvocationList lets each handler get a fresh, non-writable stream; with one shared
        // stream the first reader would leave the position at the end for the rest.
        foreach (GameMsgFunc rFunc in rFuncs.GetInvocationList())
        {
            rFunc(iMsgType, new MemoryStream(kBody, false));
        }
    }

    public void ProcessEvent(int iEventType)
    {
        GameEventFunc rFuncs;
        if (m_kEventFuncs.TryGetValue(iEventType, out rFuncs) && rFuncs != null)
        {
            // Invokes the whole chain in order; an exception in one handler stops the later ones.
            rFuncs();
        }
    }

    public void FireOnClearUI()
    {
        if (m_kOnClearUI != null)
        {
            m_kOnClearUI();
        }
    }

    public void FireScreenChange()
    {
        if (m_kOnScreenChange != null)
        {
            m_kOnScreenChange();
        }
    }

    /// <summary>
    /// Returns the error of the draw request, or null when it went out.
    /// </summary>
    public string FireSendLotteryRequest()
    {
        // With no subscriber there is no error to report, so null is returned.
        if (m_kOnSendLotteryRequest == null)
        {
            return null;
        }
        return m_kOnSendLotteryRequest();
    }
}
