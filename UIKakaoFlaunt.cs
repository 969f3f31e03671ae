using UnityEngine;

/// <summary>
/// Kakao share panel: Fill sets what is shared (a boost key such as "rank" or "hero", the text,
/// the Kakao message template and an optional picture); the send button hands it to the Kakao SDK.
/// </summary>
public class UIKakaoFlaunt : MonoBehaviour
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabMessage;
    public GameObject m_kBtnSend;
    public GameObject m_kBtnClose;

    private string m_strKey = string.Empty;
    private string m_strMessage = string.Empty;
    private string m_strTempId = string.Empty;
    private byte[] m_kPicture;

    void Start()
    {
        UIEventListener.Get(m_kBtnSend).onClick += OnSend;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void Fill(string strKey, string strMessage, string strTempId, byte[] kPicture)
    {
        m_strKey = strKey;
        m_strMessage = strMessage;
        m_strTempId = strTempId;
        m_kPicture = kPicture;

        m_kLabTitle.text = ConstString.UI_KAKAOFLAUNT_TITLE;
        if (strKey == "rank")
            m_kLabMessage.text = string.Format(ConstString.UI_KAKAO_FLAUNT_ARENA, strMessage);
        else if (strKey == "hero")
            m_kLabMessage.text = string.Format(ConstString.UI_KAKAO_FLAUNT_CARD, strMessage);
        else
            m_kLabMessage.text = strMessage;
    }

    /// <summary>
    /// The message goes to the player's own Kakao story, so no friend id is given.
    /// </summary>
    void OnSend(GameObject go)
    {
        SdkInterface kSdk = Singleton<SdkInterface>.Instance();
        if (kSdk.HasKlKakaoSendMessage(string.Empty, m_strMessage, m_strTempId, m_kPicture, m_strKey, m_strMessage))
        {
            kSdk.KlKakaoSendMessage(string.Empty, m_strMessage, m_strTempId, m_kPicture, m_strKey, m_strMessage);
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_KAKAOPROMPT_REQFAIL);
        }
        gameObject.SetActive(false);
    }

    void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
