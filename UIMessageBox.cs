using UnityEngine;

/// <summary>
/// The common message box: a text and an OK button, and optionally a second button with its own
/// text that calls the caller's function. Either button closes the box.
/// </summary>
public class UIMessageBox : MonoBehaviour
{
    public delegate void OnExternMsgBtnClick();

    public UILabel m_kLabelMsg;
    public GameObject m_kBtnOK;
    public GameObject m_kBtnExtern;
    public UILabel m_kLabelExtern;

    OnExternMsgBtnClick m_kExternFunc;

    void Start()
    {
        UIEventListener.Get(m_kBtnOK).onClick += OnBtnOK;
        if (m_kBtnExtern != null)
        {
            UIEventListener.Get(m_kBtnExtern).onClick += OnBtnExtern;
        }
    }

    public void Init(string strMessage, OnExternMsgBtnClick kExterFunc)
    {
        Init(strMessage, kExterFunc, string.Empty);
    }

    /// <summary>
    /// The extern button shows only when a function is given; an empty text keeps the button's own.
    /// </summary>
    public void Init(string strMessage, OnExternMsgBtnClick kExterFunc, string strExternText)
    {
        m_kLabelMsg.text = strMessage;
        m_kExternFunc = kExterFunc;
        if (m_kBtnExtern != null)
        {
            m_kBtnExtern.SetActive(kExterFunc != null);
        }
        if (m_kLabelExtern != null && !string.IsNullOrEmpty(strExternText))
        {
            m_kLabelExtern.text = strExternText;
        }
    }

    void OnBtnOK(GameObject go)
    {
        close();
    }

    void OnBtnExtern(GameObject go)
    {
        if (m_kExternFunc != null)
        {
            m_kExternFunc();
        }
        close();
    }

    void close()
    {
        Singleton<UIManager>.Instance().OnCloseMessageUI();
        Destroy(gameObject);
    }
}
