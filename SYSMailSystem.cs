/*
 * Turns mail requests into game events sent through the event system: a detail request carries the
 * mail id, and an attachment request carries the mail id and attachment index.
 */
using UnityEngine;
using ProtoBuf;
using sanguoprotocol;

public class SYSMailSystem : Singleton<SYSMailSystem>
{

    public void Init()
    {

    }


    public SYSMailSystem()
    {

    }

    public void OnMailAessetUpdate()
    {
    }

    public void OnMailDetailInfoUpdate()
    {
    }

    public void ReqGetDetailMailInfo(int iMailID)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EventType.GE_GET_MAIL_DETAIL_INFO, iMailID);
    }

    public void ReqUseMailAffix(int iMailID, int iIndexAffix)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EventType.GE_GET_MAIL_AFFIX, iMailID, iIndexAffix);
    }
}
