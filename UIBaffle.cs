/*
 * A blocking overlay that destroys itself when a chosen message, event or game event arrives, or
 * when a close delay runs out. Each DestroyBy method hides the button, registers one handler with
 * MessageDispatcher and schedules two named Invokes: one shows the button after the open delay and
 * one closes the overlay after the close delay. Whichever comes first, the arrival or the timeout,
 * ends the wait. A handler cancels the pending Invokes, and OnDestroy unregisters all three
 * handlers and clears the wait system's show flag.
 */
using UnityEngine;
using System.IO;

public class UIBaffle : MonoBehaviour
{
    public GameObject m_kBtn;
    private int      m_iMsgType;
    private int      m_iEventType;
    /// <summary>
    /// This type id is kept apart from m_iEventType so that OnDestroy can unregister onEvent and
    /// onGameEvent, each under the id it was registered with.
    /// </summary>
    private int      m_iGameEventType;
    private int      m_iValueIndex;
    private int      m_iValue;
    
    
    public void DestroyByMsg(int iMsgType, float fOpenDelay, float fCloseDelay)
    {
        if (m_kBtn)
        {
            m_kBtn.SetActive(false);
        }
        
        m_iMsgType = iMsgType;
        MessageDispatcher.Instance().RegeditMsgFunc(m_iMsgType, new MessageDispatcher.GameMsgFunc(onMsg));
        
        startInvoke(fOpenDelay, fCloseDelay);
    }
    
    
    public void DestroyByEvent(int iEventType, float fOpenDelay, float fCloseDelay)
    {
        if (m_kBtn)
        {
            m_kBtn.SetActive(false);
        }
        
        m_iEventType = iEventType;
        MessageDispatcher.Instance().RegeditEventFunc(m_iEventType, new MessageDispatcher.GameEventFunc(onEvent));
        
        startInvoke(fOpenDelay, fCloseDelay);
    }
    
    
    public void DestroyByGameEvent(int iEventType, float fOpenDelay, float fCloseDelay, int nValueIndex, int nValue)
    {
        if (m_kBtn)
        {
            m_kBtn.SetActive(false);
        }
        
        m_iGameEventType = iEventType;
        m_iValueIndex = nValueIndex;
        m_iValue = nValue;
        MessageDispatcher.Instance().RegeditEventFunc(m_iGameEventType, new MessageDispatcher.GameEventFunc(onGameEvent));
        
        startInvoke(fOpenDelay, fCloseDelay);
    }
    
    
    void onMsg(int iMsgType, MemoryStream kStream)
    {
        stopInvoke();
        MessageDispatcher.Instance().UnRegeditMsgFunc(m_iMsgType, new MessageDispatcher.GameMsgFunc(onMsg));
        close();
    }
    
    
    void onEvent()
    {
        stopInvoke();
        MessageDispatcher.Instance().UnRegeditEventFunc(m_iEventType, new MessageDispatcher.GameEventFunc(onEvent));
        close();
    }
    
    
    void onGameEvent()
    {   
        sanguoprotocol.GameEvent gameEvent = PlayerData.Instance().GetGameEvent();
        
        // A game event with too few int parameters is ignored, and the overlay keeps waiting.
        if (gameEvent.intparam.Count <= m_iValueIndex)
        {
            return;
        }
        
        // A required value of 0 accepts any parameter value. Any other value must match exactly.
        // Example: index 1 and value 3 close the overlay on intparam [5, 3] but not on [5, 4].
        if (gameEvent.intparam[m_iValueIndex] != m_iValue && m_iValue != 0)
        {
            return;
        }
        
        stopInvoke();
        MessageDispatcher.Instance().UnRegeditEventFunc(m_iGameEventType, new MessageDispatcher.GameEventFunc(onGameEvent));
        close();
    }
    
    
    void OnDestroy()
    {
        MessageDispatcher.Instance().UnRegeditEventFunc(m_iEventType, new MessageDispatcher.GameEventFunc(onEvent));
        MessageDispatcher.Instance().UnRegeditMsgFunc(m_iMsgType, new MessageDispatcher.GameMsgFunc(onMsg));
        MessageDispatcher.Instance().UnRegeditEventFunc(m_iGameEventType, new MessageDispatcher.GameEventFunc(onGameEvent));
        stopInvoke();
        Singleton<SYSMsgWaitSystem>.Instance().SetShowFlag(false);
    }
    
    void startInvoke(float fOpenDelay, float fCloseDelay)
    {
        // Invoke finds methods by their name string, so renaming activeBtn or close would silently
        // stop these schedules.
        base.Invoke("activeBtn", fOpenDelay);
        base.Invoke("close", fCloseDelay);
    }
    
    void stopInvoke()
    {
        if (base.gameObject != null && base.IsInvoking("activeBtn"))
        {
            base.CancelInvoke("activeBtn");
        }

        if (base.gameObject != null && base.IsInvoking("close"))
        {
            base.CancelInvoke("close");
        }
    }

    void activeBtn()
    {
        m_kBtn.SetActive(true);
    }
    
    void close()
    {
        Destroy(gameObject);
        // close can be reached from the timeout or from a handler. OnDestroy clears the same flag
        // again when the object is finally destroyed.
        Singleton<SYSMsgWaitSystem>.Instance().SetShowFlag(false);
    }
};
