using UnityEngine;

/// <summary>
/// The confirm box: a question with a confirm and a cancel button. The button pressed calls its
/// event, then the box closes.
/// </summary>
public class UIMessageBoxConfirm : MonoBehaviour
{
    public delegate void OnConfirm();
    public delegate void OnCancel();

    public UILabel m_kLabelDesc;
    public GameObject m_confirmBtn;
    public GameObject m_cancelBtn;

    public OnConfirm m_eventOnConfirm;
    public OnCancel m_eventOnCancel;

    void Start()
    {
        UIEventListener.Get(m_confirmBtn).onClick += OnBtnConfirm;
        UIEventListener.Get(m_cancelBtn).onClick += OnBtnCancel;
    }

    /// <summary>
    /// Mode 2 writes strBtnText on the confirm button; mode 1 keeps the button's own text.
    /// </summary>
    public void Init(string strAskDesc, string strBtnText, int nMode)
    {
        m_kLabelDesc.text = strAskDesc;
        if (nMode == 2)
        {
            m_confirmBtn.GetComponentInChildren<UILabel>().text = strBtnText;
        }
    }

    void OnBtnConfirm(GameObject go)
    {
        if (m_eventOnConfirm != null)
        {
            m_eventOnConfirm();
        }
        close();
    }

    void OnBtnCancel(GameObject go)
    {
        if (m_eventOnCancel != null)
        {
            m_eventOnCancel();
        }
        close();
    }

    void close()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
        Destroy(gameObject);
    }
}
