/*
 * Three-step tutorial overlay. After a half-second delay the full-screen button and first
 * highlight appear. Each click swaps to the next highlight until the last one, whose click reports
 * completion and closes the guide.
 */
using UnityEngine;
using sanguoprotocol;

public class UIGuide_Buzhen2 : UIGuideBase
{
    public GameObject m_kFullScreenBtn;
    public GameObject[] m_kGoList = new GameObject[3];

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
        // Clicks after the final step are ignored, which keeps the index from reading past the
        // array.
        if (m_nCurIndex > m_kGoList.Length - 1)
            return;

        m_kGoList[m_nCurIndex].SetActive(false);

        ++m_nCurIndex;
        if (m_nCurIndex >= m_kGoList.Length)
        {
            sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
            guideReq.prototype = 301;
            guideReq.eGuideType = 8;
            Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

            Game.Instance().GetGuide().Close();
        }
        else
        {
            m_kGoList[m_nCurIndex].SetActive(true);
        }
    }
}
