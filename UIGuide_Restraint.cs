/*
 * Tutorial overlay that reveals its four highlights one by one, every half second after Show, and
 * stops the repeating call once all are shown. A click on the full-screen button at any time
 * reports completion and closes the guide.
 */
using UnityEngine;

public class UIGuide_Restraint : UIGuideBase
{
    public GameObject[] m_kGoList = new GameObject[4];

    public GameObject m_kFullScreenBtn;

    int m_nCurIndex;

    public override void Show(GameObject kParent)
    {
        gameObject.SetActive(true);
        InvokeRepeating("RepeatFunction", 0.5f, 0.5f);
        UIEventListener.Get(m_kFullScreenBtn).onClick += OnClick;
    }

    void RepeatFunction()
    {
        m_kGoList[m_nCurIndex].SetActive(true);
        ++m_nCurIndex;
        if (m_nCurIndex >= m_kGoList.Length)
        {
            CancelInvoke("RepeatFunction");
        }
    }

    void OnClick(GameObject kGo)
    {
        sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
        guideReq.prototype = 301;
        guideReq.eGuideType = 3;
        Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

        Game.Instance().GetGuide().Close();
    }
}
