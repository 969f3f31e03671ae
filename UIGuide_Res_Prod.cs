/*
 * Two-stage tutorial overlay driven by two full-screen buttons. The first button switches from
 * m_kGo2_1 to m_kGo2_2. On its next click it hides list entries 0 and 1, shows entry 2, and
 * schedules entry 3 to appear after 0.8 seconds. The second button likewise switches from m_kGo4_1
 * to m_kGo4_2, then reports the guide finished and closes it.
 */
using UnityEngine;

public class UIGuide_Res_Prod : UIGuideBase
{
    public GameObject[] m_kGoList = new GameObject[4];
    public GameObject m_kGo2_1;
    public GameObject m_kGo2_2;

    public GameObject m_kGo4_1;
    public GameObject m_kGo4_2;

    public GameObject m_kFullScreenBtn1;
    public GameObject m_kFullScreenBtn2;

    public override void Show(GameObject kParent)
    {
        Invoke("ShowFirstFinger", 0.8f);
        UIEventListener.Get(m_kFullScreenBtn1).onClick += OnClick;
        UIEventListener.Get(m_kFullScreenBtn2).onClick += OnClick;
        gameObject.SetActive(true);
    }

    void ShowFirstFinger()
    {
        m_kGoList[1].SetActive(true);
    }

    void ShowSecondFinger()
    {
        m_kGoList[3].SetActive(true);
    }

    void OnClick(GameObject kGo)
    {
        if (kGo == m_kFullScreenBtn1)
        {
            if (m_kGo2_1.activeSelf)
            {
                m_kGo2_1.SetActive(false);
                m_kGo2_2.SetActive(true);
            }
            else
            {
                m_kGoList[0].SetActive(false);
                m_kGoList[1].SetActive(false);

                m_kGoList[2].SetActive(true);
                Invoke("ShowSecondFinger", 0.8f);
            }
        }
        else if (m_kGo4_1.activeSelf)
        {
            m_kGo4_1.SetActive(false);
            m_kGo4_2.SetActive(true);
        }
        else
        {
            sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
            guideReq.prototype = 301;
            guideReq.eGuideType = 6;
            Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

            Game.Instance().GetGuide().Close();
        }
        
    }
}
