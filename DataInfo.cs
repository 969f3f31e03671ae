/*
 * Pairs a message type with its expected data type, a payload object, a dirty flag and the
 * MessageDispatcher callback registered for it.
 */
using System;

class DataInfo
{
    public int m_iDirtyFlag;
    public object m_iDataObject;
    public System.Type m_iDataType;
    public int m_iMsgType;
    public MessageDispatcher.MsgHandlerCBFunc m_kMsgHandlerCBFunc;
    public DataInfo(int iMsgType, System.Type DataType)
    {
        m_iDirtyFlag = 0;
        m_iDataObject = null;
        m_iDataType = DataType;
        m_iMsgType = iMsgType;
        m_kMsgHandlerCBFunc = null;
    }

    public DataInfo()
    {
        m_iDirtyFlag = 0;
        m_iDataObject = null;
        m_iDataType = null;
        m_iMsgType = 0;
        m_kMsgHandlerCBFunc = null;
    }

    /// <summary>
    /// Rebinds the message type, data type and callback only; the dirty flag and stored data object
    /// keep their current values.
    /// </summary>
    public void SetBaseInfo(int iMsgType, System.Type rDataType,
        MessageDispatcher.MsgHandlerCBFunc Func)
    {
        m_iDataType = rDataType;
        m_iMsgType = iMsgType;
        m_kMsgHandlerCBFunc = Func;
    }
}
