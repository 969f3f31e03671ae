/// <summary>
/// Ties a handler's registration with the MessageDispatcher singleton to this object's lifetime:
/// the constructor registers it for a positive event type, and the finalizer unregisters the stored
/// pair.
/// </summary>
public class GameEventAttacher
{
    public GameEventAttacher(int iEventType, MessageDispatcher.GameEventFunc Func)
    {
        if(iEventType <= 0)
        {
            return;
        }

        MessageDispatcher.Instance().RegeditEventFunc(iEventType, Func);
        m_EventFunc = Func;
        m_iEventType = iEventType;
    }

    ~GameEventAttacher()
    {
        MessageDispatcher.Instance().UnRegeditEventFunc(m_iEventType, m_EventFunc);

        m_EventFunc = null;
        m_iEventType = 0;
    }

    public MessageDispatcher.GameEventFunc m_EventFunc;
    public int m_iEventType;
}
