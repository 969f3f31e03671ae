/*
 * One-step tutorial overlay. Show resets the index and hides the full-screen button, then reveals
 * it together with the first highlight half a second later, so early taps are not taken. Each
 * click hides the current highlight and advances. Once the index reaches the list's end, the guide
 * reports completion and closes.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuide_Buzhen : UIGuideBase
{
    public GameObject m_kFullScreenBtn;
    public GameObject[] m_kGoList = new GameObject[1];

    int m_nCurIndex;

    void Start()
    {
        UIEventListener.Get(m_kFullScreenBtn).onClick += OnClick;
    }

    public override void Show(GameObject kParent)
    {
        m_nCurIndex = 0;
        m_kFullScreenBtn.SetActive(false);
        gameObject.SetActive(true);
        Invoke("ShowBtn", 0.5f);
    }

    void ShowBtn()
    {
        m_kFullScreenBtn.SetActive(true);
        m_kGoList[m_nCurIndex].SetActive(true);
    }

    void OnClick(GameObject kGo)
    {
        // Once the index is past 5, a further click destroys the overlay instead of stepping.
        if (m_nCurIndex > 5)
        {
            Destroy(transform.gameObject);
            return;
        }

        if (m_nCurIndex < m_kGoList.Length)
            m_kGoList[m_nCurIndex].SetActive(false);
        
        ++m_nCurIndex;
        if (m_nCurIndex >= m_kGoList.Length)
        {
            sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
            guideReq.prototype = 301;
            guideReq.eGuideType = 2;
            Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

            Game.Instance().GetGuide().Close();
        }
        else
        {
            m_kGoList[m_nCurIndex].SetActive(true);
        }
    }
}
