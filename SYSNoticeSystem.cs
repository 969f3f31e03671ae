/*
 * When the notice event fires, the first string parameter of the player's current game event is
 * shown in the notice UI.
 */
using UnityEngine;
using ProtoBuf;
using sanguoprotocol;

public class SYSNoticeSystem : Singleton<SYSNoticeSystem>
{

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EventType.GE_RECIEVE_NOTICE, OnNotice);
    }

    public SYSNoticeSystem()
    {

    }

    void OnNotice()
    {
        GameEvent ge = PlayerData.Instance().GetGameEvent();
        string strNotice = ge.strparam[0]; //得到推送的公告消息
        Singleton<UIManager>.Instance().ShowNoticeUI(strNotice);
    }
}
