using UnityEngine;

/// <summary>
/// The user agreement screen shown from the login screen: the Korean agreement is its numbered
/// paragraphs, the Japanese one the agreement content text. Either button closes it.
/// </summary>
public class UIAgreement : MonoBehaviour
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabContent;
    public GameObject m_kBtnOK;
    public GameObject m_kBtnCancel;

    private void Start()
    {
        UIEventListener.Get(m_kBtnOK).onClick += OnClose;
        UIEventListener.Get(m_kBtnCancel).onClick += OnClose;
    }

    public void OnSelectAgreementType(EAgreementType eType)
    {
        m_kLabTitle.text = ConstString.UI_Agreement_Title;
        if (eType == EAgreementType.EAT_Korea)
        {
            m_kLabContent.text = ConstString.AgreementKoreanText01 + "\n" + ConstString.AgreementKoreanText02 + "\n" + ConstString.AgreementKoreanText03 + "\n" + ConstString.AgreementKoreanText04
                + "\n" + ConstString.AgreementKoreanText05 + "\n" + ConstString.AgreementKoreanText06 + "\n" + ConstString.AgreementKoreanText07;
        }
        else
        {
            m_kLabContent.text = ConstString.UI_Agreement_Content;
        }
    }

    private void OnClose(GameObject go)
    {
        Destroy(gameObject);
    }
}
