/*
 * Opening story tutorial. Show places the go button according to the screen's aspect ratio and
 * puts the head marker at UIMain's story button. A click on the go button starts pathfinding,
 * reports the guide finished and closes it, then turns on auto pathfinding and broadcasts the next
 * task's NPC as the goto target.
 */
using UnityEngine;

public class UIGuide_Story : UIGuideBase 
{
	public GameObject m_kGo1;
    public GameObject m_kGo2;
	public GameObject m_kFullScreenBtn;
    public GameObject m_kGoBtn;

    public Transform m_kHead;

	public override void Show(GameObject kParent)
	{
        // The layout assumes a 960-wide design at a 3:2 ratio, and half of any extra width shifts
        // the button. At 16:9 (about 1.78), the offset is 960*1.185-960, about 178, so the button
        // moves right by about 89.
        float fRatio = (float) Screen.width / Screen.height;
        float fNewRatio = 1.5f;
        float fRatioOffset = fRatio / fNewRatio; 
        float fWidthOffset = 960f * fRatioOffset - 960f;
        m_kGoBtn.transform.localPosition = new Vector3(395.6509f + fWidthOffset / 2f, 233.8666f, -1);

        m_kParent = kParent;
		m_kGo1.SetActive(true);
        m_kGo2.SetActive(false);
		gameObject.SetActive(true);

        UIEventListener.Get(m_kGoBtn).onClick += OnClick;

        UIMain kMainUI = m_kParent.GetComponent < UIMain>();
        m_kHead.localPosition = kMainUI.GetGuideStoryBtnPos();
	}

    void Show2()
    {
        m_kGo2.SetActive(true);
    }

	void OnClick(GameObject kGo)
	{
        // 先寻路
        UIMain uiMain = m_kParent.GetComponent<UIMain>();
        if (uiMain != null)
        {
            uiMain.OnBtnGoClick(kGo , true) ;
        }

        sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
        guideReq.prototype = 301;
        guideReq.eGuideType = 0;
        Game.Instance().GetNetMsgSender().Send(guideReq, ProtocolType.CS_FINISH_GUIDE);

        Game.Instance().GetGuide().Close();

        // 开启自动寻路
        Singleton<GameGlobalData>.Instance().SetFindPathState(true);

        // 发送MN_PlayerGoto --------
        CSVNPC.Item pNPC = null;        // 执行寻路的NPC data

        // 根据任务表获取下个任务所在的NPC
        Singleton<SYSTaskSystem>.Instance().GetNextNpcByTask(out pNPC);

        MessageHelper.Broadcast(MessageName.MN_PlayerGoto, pNPC);
    }
}
