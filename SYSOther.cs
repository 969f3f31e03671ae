/*
 * Handles the results of character creation. An invalid-name event shows a notice. The server's
 * creation result either activates the new character with SDK account details or reports that the
 * name is taken.
 */
using UnityEngine;
using ProtoBuf;
using sanguoprotocol;
using System.IO;

public class SYSOther : Singleton<SYSOther>
{

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EventType.GE_INVALID_NAME, OnEventInvalidName);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_CHAR_CREATE_RESULT, OnCharCreateResult);
    }


    public void Update()
    {

    }

    public SYSOther()
    {

    }


    void OnEventInvalidName()
    {
        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.InvalidName);
    }

    void OnCharCreateResult(int iMsgType, MemoryStream kStream)
    {
        // A failed parse yields null, which is logged and ignored without telling the player.
        SCCreateCharResult result = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCCreateCharResult)) as SCCreateCharResult;

        if (result == null)
        {
            Debug.LogWarning("SCCreateCharResult parse error");
            return;
        }

        // Any result code other than success falls into the else branch and is reported as a name
        // clash.
        if (result.result == (int)CreateCharResult.CREATECHAR_SUCCESS)
        {
            CSCharActive cs = new CSCharActive();
            // Empty or null SDK fields are replaced by placeholders, "unknown" or the loopback
            // address, so every field of the activation request is filled.
            cs.strSdkUid = string.IsNullOrEmpty( Singleton<SdkInterface>.Instance().Data.SdkUId)?"unknown": Singleton<SdkInterface>.Instance().Data.SdkUId;
            cs.iPlayerId = PlayerData.Instance().GetPlayerID();
            cs.strSdkIpv4 = string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkIpv4)? "127.0.0.1" : Singleton<SdkInterface>.Instance().Data.SdkIpv4;
            cs.strSdkUname = string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkUname) ? "unknown" : Singleton<SdkInterface>.Instance().Data.SdkUname;
            cs.strIsNew = string.IsNullOrEmpty(Singleton<SdkInterface>.Instance().Data.SdkIsNewUser) ? "unknown" : Singleton<SdkInterface>.Instance().Data.SdkIsNewUser;
            Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_CHAR_ACTIVE);

            // [关西服务器完成新手任务接口]
            if( Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                // For the CR_Japanese region only, the task currently in progress is marked
                // finished right after activation.
                Singleton<SYSTaskSystem>.Instance().TaskFinished(Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex());
            }
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PlayerNameExsit);
        }
    }
}
