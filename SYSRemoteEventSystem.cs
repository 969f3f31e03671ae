/*
 * Turns a server pop-message-box event into a UI notice. The text comes either from a message-box
 * table row or from joined ConstString texts named in the event.
 */
using System.Reflection;
using sanguoprotocol;

public class SYSRemoteEventSystem : Singleton<SYSRemoteEventSystem>
{

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EventType.GE_POP_MESSAGE_BOX, OnPopMessageBox);
    }

    public SYSRemoteEventSystem()
    {

    }


    void OnPopMessageBox()
    {
        GameEvent ge = PlayerData.Instance().GetGameEvent();
        // The current game event is checked again, and any other type is ignored.
        if (ge.eventtype != EventType.GE_POP_MESSAGE_BOX)
            return;
        // Int parameters take precedence. Only the first is used as the table id, and a missing
        // row is logged without showing a notice.
        if (ge.intparam != null && ge.intparam.Count > 0)
        {
            CSVRemoteMessageBox.Item item = CSVRemoteMessageBox.Instance().GetItem(ge.intparam[0]);
            if (item == null)
            {
                UnityEngine.Debug.LogError("[SYSRemoteEventSystem] can not find [CSVRemoteMessageBox.Item] id:" + ge.intparam[0]);
                return;
            }
            SYSInfoSystem.Instance().AddUIMessageNotice(item.strConctent);
        }
        else if (ge.strparam != null && ge.strparam.Count > 0)
        {
            string sInfo = string.Empty;
            foreach (string strMsgId in ge.strparam)
            {
                // Each string names a public static property of ConstString, read by reflection.
                // Values are joined in order with no separator. Unknown names are logged and
                // skipped, so the notice can end up empty.
                PropertyInfo property = typeof(ConstString).GetProperty(strMsgId);
                if (property != null)
                {
                    sInfo += property.GetValue(null, null).ToString();
                }
                else
                {
                    UnityEngine.Debug.LogError(string.Format("Cannot find {0} in conststring",strMsgId));
                }
            }
            SYSInfoSystem.Instance().AddUIMessageNotice(sInfo);
        }

    }

}
