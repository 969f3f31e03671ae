/*
 * Tutorial overlay that reveals its seven highlights one every 0.7 seconds after Show. The first
 * full-screen click swaps the first guide text for the second; the next click reports completion
 * and closes the guide.
 */
using UnityEngine;

public class UIGuide_Tech : UIGuideBase 
{
    public GameObject[] m_kGoList = new GameObject[7];
    public GameObject m_kGo1;
	public GameObject m_kFullScreenBtn;
    public GameObject m_kGuideTxt1;
    public GameObject m_kGuideTxt2;

    int m_nCurIndex;
	void Start()
	{
		UIEventListener.Get(m_kFullScreenBtn).onClick += OnClick;
	}

	public override void Show(GameObject kParent)
	{
		gameObject.SetActive(true);
        InvokeRepeating("ShowGoList", fFrequency, fFrequency);
	}

    /// <summary>
    /// Used both as the delay before the first reveal and as the interval between reveals.
    /// </summary>
    private static float fFrequency = 0.7f;

    void ShowGoList() 
    {
        m_kGoList[m_nCurIndex].SetActive(true);
        ++m_nCurIndex;
        if (m_nCurIndex >= m_kGoList.Length)
        {
            CancelInvoke("ShowGoList");
        }
    }
	void OnClick(GameObject kGo)
	{
        if (m_kGuideTxt1.activeSelf)
        {
            m_kGuideTxt1.SetActive(false);
            m_kGuideTxt2.SetActive(true);
        }
        else 
        {
            sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
            guideReq.prototype = 301;
            guideReq.eGuideType = 1;
            Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

            Game.Instance().GetGuide().Close();
        }
	}
}
