using sanguoprotocol;
using UnityEngine;

/// <summary>
/// Logs in to the chosen game server: connects to its address and sends the login request
/// (message 1000), answered by the login reply (1001) that PlayerData handles. A login asked for
/// before the SDK has signed a user in waits for the sign-in (NeedToLogin).
/// </summary>
public class SYSLogin : Singleton<SYSLogin>
{
    public const int MSG_LOGIN = 1000;

    // 0 by the login button, 1 by a reconnect
    public int m_nLoginType = 0;
    public bool NeedToLogin = false;

    public bool Login(int nLoginType)
    {
        m_nLoginType = nLoginType;
        if (!Singleton<SdkInterface>.Instance().IsLogined())
        {
            NeedToLogin = true;
            Singleton<SdkInterface>.Instance().ShowLoginView();
            return false;
        }
        NeedToLogin = false;

        ConnectInfo kInfo = SYSServerSystem.Instance().GetSelectConnectInfo();
        if (!Game.Instance().GetNetMsgSender().Connect(kInfo.m_strIP, kInfo.m_iPort))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_DISCONNECTION_Text);
            return false;
        }

        NCSLogin kMsg = new NCSLogin();
        kMsg.uid = Game.Instance().m_iUID;
        kMsg.serverid = kInfo.m_iGameServerID;
        kMsg.accountID = Singleton<SdkInterface>.Instance().Data.SdkUId;
        kMsg.sessionID = Singleton<SdkInterface>.Instance().Data.SdkSessionId;
        kMsg.strMac = Singleton<ConfigSystem>.Instance().GetString(ConfigSystem.ConfigType.Account_MacID);
        Game.Instance().GetNetMsgSender().Send(kMsg, MSG_LOGIN);
        Debug.Log("Login server " + kInfo.m_iGameServerID + " " + kInfo.m_strIP + ":" + kInfo.m_iPort + " type " + nLoginType);
        return true;
    }
}
