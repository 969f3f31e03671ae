/*
 * One invite-reward row. SetData shows a success image, a claim button, or neither, plus a
 * progress label. Clicking the button sends GE_InviteAwardReq with the row's index.
 */
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// 邀请好友条目
/// </summary>
public class UIActivityInviteFriendItem : MonoBehaviour
{
    public GameObject m_kBtnConfirm;       //领取按钮
    public UILabel m_kLabDes;              //描述信息
    public GameObject m_kObjSuccess;       //成功图片

    //条目数据
    int m_nIndex = 0;                         //设置信息编号
    int m_nState = 0;                         //达成情况

	/// <summary>
    /// 设置数据
    /// </summary>
	public void SetData(int nIndex, int nSuccessFlag, int nState, int nNeedCount)
    {
        m_nIndex = nIndex;      
        m_nState = nState;

        //隐藏按钮
        m_kBtnConfirm.SetActive(false);
        m_kObjSuccess.SetActive(false);

        if (nSuccessFlag == 0)
        {//完成图片
            m_kObjSuccess.SetActive(true);
        }
        else if (nSuccessFlag == 1)
        {//按钮
           m_kBtnConfirm.SetActive(true);
        }
        

        m_kLabDes.text = string.Format(ConstString.UI_INVITE_STETE, m_nState, nNeedCount);
        // Removing the handler before adding it keeps repeated SetData calls from subscribing
        // OnGetReward more than once.
        UIEventListener.Get(m_kBtnConfirm).onClick -= OnGetReward;
        UIEventListener.Get(m_kBtnConfirm).onClick += OnGetReward;

        gameObject.SetActive(true);
	}

    void OnGetReward(GameObject kGo)
    {
        // Nothing is sent without the invite data, for a negative index, or when the stored count
        // is at the finished marker.
        if (m_nIndex < 0)
        {
            return;
        }

        InviteAesst rSetInfo = PlayerData.Instance().GetDataObject<InviteAesst>(DataTypeIndex.DTI_InviteInfo);
        if (null == rSetInfo)
        {
            return;
        }

        if (m_nState >= UIActivityInviteFriend.MAX_INVITE_COUNT)
        {
            return;
        }

        //发送消息
        Singleton<SYSEventSystem>.Instance().SendGameEvent(GameEventID.GE_InviteAwardReq, m_nIndex);
    }
}
