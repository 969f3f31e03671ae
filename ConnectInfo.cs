/// <summary>
/// One game server of the server list: its id, its name and the address the client connects to.
/// </summary>
public class ConnectInfo
{
    public int m_iGameServerID;
    public string m_strConnectName;
    public string m_strIP;
    public int m_iPort;
}
