// Stand-in for the account server that SdkInterface signs in with: on 127.0.0.1, over http, it
// answers the JSON the client posts by its "act", from the accounts it keeps in memory:
//   gen {did}                      -> {uuid}: the device's code, a new account for a new device
//   login {code}                   -> {result_code, uid, sid}: a new session for a code it gave out
//   setpwd {uid, code, pwd}        -> {result_code}: keeps the password when the code is that uid's
//   inherit {code, pwd, localcode} -> {result_code, uid, sid}: when the password is the code's, the
//                                     local code signs in to that account from then on
// result_code "100" is success (the only value the client checks); any refusal is "101".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

public class AuthServer
{
    private class Account
    {
        public string m_strUid;
        public string m_strPwd;
    }

    private readonly Dictionary<string, string> m_kCodeOfDevice = new Dictionary<string, string>();
    private readonly Dictionary<string, Account> m_kAccountOfCode = new Dictionary<string, Account>();
    private int m_nAccounts = 0;
    private HttpListener m_kListener;

    public int Port { get; private set; }

    public void Start(int iPort)
    {
        if (iPort == 0)
        {
            // a free port, as the system gives one for port 0
            TcpListener kFree = new TcpListener(IPAddress.Loopback, 0);
            kFree.Start();
            iPort = ((IPEndPoint)kFree.LocalEndpoint).Port;
            kFree.Stop();
        }
        Port = iPort;
        m_kListener = new HttpListener();
        m_kListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
        m_kListener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        m_kListener.Close();
    }

    private void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext kContext = m_kListener.GetContext();
                string strPost = new StreamReader(kContext.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, string> kPost = JsonSerializer.Deserialize<Dictionary<string, string>>(strPost);
                byte[] arrBody;
                lock (m_kAccountOfCode)
                {
                    arrBody = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(Answer(kPost)));
                }
                kContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                kContext.Response.Close();
            }
        }
        catch (Exception) { }
    }

    private static string Field(Dictionary<string, string> kPost, string strName)
    {
        string strValue;
        return kPost.TryGetValue(strName, out strValue) && strValue != null ? strValue : string.Empty;
    }

    private Dictionary<string, string> Answer(Dictionary<string, string> kPost)
    {
        Dictionary<string, string> kAnswer = new Dictionary<string, string>();
        string strCode = Field(kPost, "code");
        Account kAccount;
        m_kAccountOfCode.TryGetValue(strCode, out kAccount);
        switch (Field(kPost, "act"))
        {
            case "gen":
                string strDevice = Field(kPost, "did");
                if (!m_kCodeOfDevice.ContainsKey(strDevice))
                {
                    m_kCodeOfDevice[strDevice] = Guid.NewGuid().ToString("N");
                    m_kAccountOfCode[m_kCodeOfDevice[strDevice]] = new Account { m_strUid = (++m_nAccounts).ToString() };
                }
                kAnswer["uuid"] = m_kCodeOfDevice[strDevice];
                return kAnswer;
            case "setpwd":
                bool bOwner = kAccount != null && kAccount.m_strUid == Field(kPost, "uid");
                if (bOwner)
                    kAccount.m_strPwd = Field(kPost, "pwd");
                kAnswer["result_code"] = bOwner ? "100" : "101";
                return kAnswer;
            case "inherit":
                if (kAccount != null && kAccount.m_strPwd == Field(kPost, "pwd"))
                    m_kAccountOfCode[Field(kPost, "localcode")] = kAccount;
                else
                    kAccount = null;
                break;
            case "login":
                break;
            default:
                kAccount = null;
                break;
        }
        kAnswer["result_code"] = kAccount != null ? "100" : "101";
        kAnswer["uid"] = kAccount != null ? kAccount.m_strUid : string.Empty;
        kAnswer["sid"] = kAccount != null ? Guid.NewGuid().ToString("N") : string.Empty;
        return kAnswer;
    }
}
