/*
 * Owns one TCP client and its network stream: Connect replaces any earlier connection, Close drops
 * both, and Send frames a message onto the stream. Send serializes into memory first so the frame
 * length is known before anything is written, then writes the whole frame in one call. Connection
 * and write failures are logged and reported as false rather than thrown.
 */
using System;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The connection to the game server. Send writes one frame: a 4-byte little-endian length of the
/// rest, a 4-byte message type, then the body written by sanguoSerializer.
/// </summary>
public class NetMsgSender
{
    private TcpClient m_kClient;
    private NetworkStream m_kStream;

    /// <summary>
    /// True only while a client exists and reports itself connected.
    /// </summary>
    public bool IsConnected
    {
        get { return m_kClient != null && m_kClient.Connected; }
    }

    public NetworkStream Stream
    {
        get { return m_kStream; }
    }

    /// <summary>
    /// Close runs first so an earlier connection is released; after a failed attempt both fields
    /// end null.
    /// </summary>
    public bool Connect(string strIP, int iPort)
    {
        Close();
        try
        {
            m_kClient = new TcpClient();
            // NoDelay turns off Nagle buffering so small frames go out without waiting to be
            // batched.
            m_kClient.NoDelay = true;
            m_kClient.Connect(strIP, iPort);
            m_kStream = m_kClient.GetStream();
            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("connect " + strIP + ":" + iPort + " failed: " + e.Message);
            Close();
            return false;
        }
    }

    public void Close()
    {
        if (m_kClient != null)
        {
            m_kClient.Close();
        }
        m_kClient = null;
        m_kStream = null;
    }

    public bool Send(object kMsg, sanguoprotocol.ProtocolType eType)
    {
        return Send(kMsg, (int)eType);
    }

    public bool Send(object kMsg, int iMsgType)
    {
        if (m_kStream == null)
        {
            Debug.LogWarning("not connected, message " + iMsgType + " dropped");
            return false;
        }

        MemoryStream kBody = new MemoryStream();
        NetReciever.m_kSerializer.Serialize(kBody, kMsg);
        // Eight header bytes plus the body; the first field counts type and body, so a 10-byte
        // body writes 14, then the type, 18 bytes in all.
        byte[] kFrame = new byte[8 + kBody.Length];
        BitConverter.TryWriteBytes(new Span<byte>(kFrame, 0, 4), (int)kBody.Length + 4);
        BitConverter.TryWriteBytes(new Span<byte>(kFrame, 4, 4), iMsgType);
        // Rewinds after serializing so Read copies the body from its start into the frame after
        // the header.
        kBody.Position = 0;
        kBody.Read(kFrame, 8, (int)kBody.Length);
        try
        {
            // A single Write of the whole frame keeps header and body together on the stream.
            m_kStream.Write(kFrame, 0, kFrame.Length);
        }
        catch (Exception e)
        {
            Debug.LogError("send " + iMsgType + " failed: " + e.Message);
            return false;
        }
        return true;
    }
}
