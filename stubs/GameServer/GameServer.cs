// Stand-in for the game server: on 127.0.0.1, in the client's wire format (a 4-byte little-endian
// length of the rest, a 4-byte message type, the body written by sanguoSerializer). It answers a
// request with the replies the reply file holds for the request's type, and nothing else is
// canned. The reply file is JSON:
//   { "<request type>": [ { "type": <reply type>, "class": "<sanguoprotocol class>", "body": {...} },
//                         { "close": true } ] }
// "close" drops the connection. "connect" instead of a request type answers a new connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

public class GameServer
{
    private readonly Dictionary<string, List<JsonElement>> m_kReplies = new Dictionary<string, List<JsonElement>>();
    private TcpListener m_kListener;
    private readonly List<TcpClient> m_kClients = new List<TcpClient>();
    private static readonly sanguoSerializer ms_kSerializer = new sanguoSerializer();
    private static readonly JsonSerializerOptions ms_kJson = new JsonSerializerOptions { IncludeFields = true };

    // Every request received: its type and body, in order.
    public readonly List<KeyValuePair<int, byte[]>> Received = new List<KeyValuePair<int, byte[]>>();

    public int Port { get; private set; }

    public GameServer(string strReplyFile)
    {
        using (JsonDocument kDoc = JsonDocument.Parse(File.ReadAllText(strReplyFile)))
        {
            foreach (JsonProperty kProp in kDoc.RootElement.EnumerateObject())
            {
                List<JsonElement> kList = new List<JsonElement>();
                foreach (JsonElement kReply in kProp.Value.EnumerateArray())
                {
                    kList.Add(kReply.Clone());
                }
                m_kReplies[kProp.Name] = kList;
            }
        }
    }

    public void Start(int iPort)
    {
        m_kListener = new TcpListener(IPAddress.Loopback, iPort);
        m_kListener.Start();
        Port = ((IPEndPoint)m_kListener.LocalEndpoint).Port;
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        m_kListener.Stop();
        lock (m_kClients)
        {
            foreach (TcpClient kClient in m_kClients)
            {
                kClient.Close();
            }
        }
    }

    /// <summary>
    /// The requests of one type received so far, decoded.
    /// </summary>
    public List<T> ReceivedOf<T>(int iType)
    {
        List<T> kList = new List<T>();
        lock (Received)
        {
            foreach (KeyValuePair<int, byte[]> kPair in Received)
            {
                if (kPair.Key == iType)
                {
                    kList.Add((T)ms_kSerializer.Deserialize(new MemoryStream(kPair.Value), null, typeof(T)));
                }
            }
        }
        return kList;
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient kClient = m_kListener.AcceptTcpClient();
                lock (m_kClients)
                {
                    m_kClients.Add(kClient);
                }
                new Thread(() => Serve(kClient)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        catch (InvalidOperationException)
        {
            // stopped before the first accept
        }
    }

    private void Serve(TcpClient kClient)
    {
        try
        {
            NetworkStream kStream = kClient.GetStream();
            if (!Answer(kStream, "connect"))
            {
                return;
            }
            byte[] kHead = new byte[4];
            while (ReadFull(kStream, kHead, 4))
            {
                int iSize = BitConverter.ToInt32(kHead, 0);
                byte[] kFrame = new byte[iSize];
                if (!ReadFull(kStream, kFrame, iSize))
                {
                    break;
                }
                int iType = BitConverter.ToInt32(kFrame, 0);
                byte[] kBody = new byte[iSize - 4];
                Array.Copy(kFrame, 4, kBody, 0, kBody.Length);
                lock (Received)
                {
                    Received.Add(new KeyValuePair<int, byte[]>(iType, kBody));
                }
                if (!Answer(kStream, iType.ToString()))
                {
                    break;
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        finally
        {
            kClient.Close();
        }
    }

    // Writes the replies for the key; false when they close the connection.
    private bool Answer(NetworkStream kStream, string strKey)
    {
        List<JsonElement> kReplies;
        if (!m_kReplies.TryGetValue(strKey, out kReplies))
        {
            return true;
        }
        foreach (JsonElement kReply in kReplies)
        {
            JsonElement kClose;
            if (kReply.TryGetProperty("close", out kClose) && kClose.GetBoolean())
            {
                return false;
            }
            int iType = kReply.GetProperty("type").GetInt32();
            Type kClass = typeof(sanguoSerializer).Assembly.GetType("sanguoprotocol." + kReply.GetProperty("class").GetString().Replace('.', '+'), true);
            object kMsg = JsonSerializer.Deserialize(kReply.GetProperty("body").GetRawText(), kClass, ms_kJson);
            MemoryStream kBody = new MemoryStream();
            ms_kSerializer.Serialize(kBody, kMsg);
            byte[] kFrame = new byte[8 + kBody.Length];
            BitConverter.GetBytes((int)kBody.Length + 4).CopyTo(kFrame, 0);
            BitConverter.GetBytes(iType).CopyTo(kFrame, 4);
            kBody.ToArray().CopyTo(kFrame, 8);
            kStream.Write(kFrame, 0, kFrame.Length);
        }
        return true;
    }

    private static bool ReadFull(NetworkStream kStream, byte[] kBuffer, int iCount)
    {
        int iRead = 0;
        while (iRead < iCount)
        {
            int n = kStream.Read(kBuffer, iRead, iCount - iRead);
            if (n <= 0)
            {
                return false;
            }
            iRead += n;
        }
        return true;
    }
}
