/// <summary>
/// Game's part in the network: the connection to the game server, read on the frame loop.
/// </summary>
public partial class Game
{
    private NetMsgSender m_kNetMsgSender = new NetMsgSender();
    private NetReciever m_kNetReciever = null;

    public NetMsgSender GetNetMsgSender()
    {
        return m_kNetMsgSender;
    }

    void Update()
    {
        if (m_kNetReciever == null)
        {
            m_kNetReciever = new NetReciever(m_kNetMsgSender);
        }
        m_kNetReciever.Update();
        Singleton<SYSCardSystem>.Instance().Update();
        Singleton<SYSBuduiSystem>.Instance().Update();
    }

    /// <summary>
    /// Drops the connection; the next login connects again.
    /// </summary>
    public void Disconnect()
    {
        m_kNetMsgSender.Close();
        if (m_kNetReciever != null)
        {
            m_kNetReciever.Reset();
        }
    }

    /// <summary>
    /// The player's data has come after a login: a player without a character goes on to create
    /// one.
    /// </summary>
    public void OnLoginSuccessed()
    {
        Singleton<SYSLogin>.Instance().NeedToLogin = false;
        if (PlayerData.Instance().GetCharAvatarID() == SanguoDef.INVALID_CHARID)
        {
            LoadScene(ELevel.LVL_CharCreate);
        }
    }
}
