using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads the server's frames on the frame loop and hands each to MessageDispatcher. A dropped
/// connection goes to Game.Disconnect, the disconnection notice and the reconnect screen.
/// </summary>
public class NetReciever
{
    public static sanguoSerializer m_kSerializer = new sanguoSerializer();

    private NetMsgSender m_kSender;
    private byte[] m_kBuffer = new byte[64 * 1024];
    private int m_iLength = 0;

    public NetReciever(NetMsgSender kSender)
    {
        m_kSender = kSender;
    }

    public void Update()
    {
        if (m_kSender.Stream == null)
        {
            return;
        }

        try
        {
            while (m_kSender.Stream.DataAvailable)
            {
                if (m_iLength == m_kBuffer.Length)
                {
                    Array.Resize(ref m_kBuffer, m_kBuffer.Length * 2);
                }
                int iRead = m_kSender.Stream.Read(m_kBuffer, m_iLength, m_kBuffer.Length - m_iLength);
                if (iRead <= 0)
                {
                    break;
                }
                m_iLength += iRead;
            }
            // A closed socket reads as readable with nothing to read.
            if (!m_kSender.Stream.DataAvailable && m_kSender.Stream.Socket.Poll(0, System.Net.Sockets.SelectMode.SelectRead) && m_kSender.Stream.Socket.Available == 0)
            {
                Dispatch();
                OnDropped();
                return;
            }
        }
        catch (Exception e)
        {
            Debug.LogError("recieve failed: " + e.Message);
            OnDropped();
            return;
        }

        Dispatch();
    }

    private void Dispatch()
    {
        int iPos = 0;
        while (m_iLength - iPos >= 8)
        {
            int iSize = BitConverter.ToInt32(m_kBuffer, iPos);
            if (m_iLength - iPos - 4 < iSize)
            {
                break;
            }
            int iMsgType = BitConverter.ToInt32(m_kBuffer, iPos + 4);
            byte[] kBody = new byte[iSize - 4];
            Array.Copy(m_kBuffer, iPos + 8, kBody, 0, kBody.Length);
            iPos += 4 + iSize;
            MessageDispatcher.Instance().ProcessMsg(iMsgType, kBody);
        }
        Array.Copy(m_kBuffer, iPos, m_kBuffer, 0, m_iLength - iPos);
        m_iLength -= iPos;
    }

    public void Reset()
    {
        m_iLength = 0;
    }

    private void OnDropped()
    {
        m_iLength = 0;
        Game.Instance().Disconnect();
        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_DISCONNECTION_Text);
        if (UnityEngine.Object.FindObjectOfType<DisconnectLevel>() == null)
        {
            // No prefab is named for the reconnect screen: its texts' UI_DISCONNECTION in the other screens' UI/..._Prefab form.
            ResourceMgr.LoadUIResources("UI/UI_DISCONNECTION_Prefab");
        }
    }
}
