/*
 * Single-click tutorial overlay: Show wires the full-screen button, and the first click sends the
 * finish-guide request and closes the guide.
 */
using UnityEngine;

public class UIGuide_Plunder : UIGuideBase
{
    public GameObject m_kFullScreenBtn;

    public override void Show(GameObject kParent)
    {
        UIEventListener.Get(m_kFullScreenBtn).onClick += OnClick;

        gameObject.SetActive(true);
    }

    void OnClick(GameObject kGo)
    {
        sanguoprotocol.CSFinishGuide guideReq = new sanguoprotocol.CSFinishGuide();
        guideReq.prototype = 301;
        guideReq.eGuideType = 7;
        Game.Instance().GetNetMsgSender().Send(guideReq, 301);
        Game.Instance().GetGuide().Close();
    }
}
