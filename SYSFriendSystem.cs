using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Friends: the friend list (message 457), friend requests (458) and strangers offering a skill
/// (461) come through PlayerData; answers to requests go out as game events.
/// </summary>
public class SYSFriendSystem : Singleton<SYSFriendSystem>
{
    //request event types
    public const int EVENT_CONFIRM_ADD_FRIEND = 459;
    public const int EVENT_REFUSE_FRIEND = 460;

    private List<int> m_kFriendIDs = new List<int>();
    private List<int> m_kReqIDs = new List<int>();
    private int m_iStrangerCount;
    private int m_iLastBattleFriendID;
    private int m_iLastBattleFriendCardID;

    public void OnFriendAessetUpdate()
    {
        m_kFriendIDs.Clear();
        FriendAesst kAsset = PlayerData.Instance().GetDataObject<FriendAesst>(DataTypeIndex.DTI_FriendAsset);
        if (kAsset == null || kAsset.kFriendAesst == null)
        {
            return;
        }
        foreach (FriendData rData in kAsset.kFriendAesst)
        {
            if (rData != null)
            {
                m_kFriendIDs.Add(rData.iPlayerID);
            }
        }
    }

    public void OnFriendReqListUpdate()
    {
        m_kReqIDs.Clear();
        FriendReqList kList = PlayerData.Instance().GetDataObject<FriendReqList>(DataTypeIndex.DTI_FriendReqList);
        if (kList == null || kList.kFriendReqList == null)
        {
            return;
        }
        foreach (FriendData rData in kList.kFriendReqList)
        {
            if (rData != null)
            {
                m_kReqIDs.Add(rData.iPlayerID);
            }
        }
    }

    public void OnStrangerSkillListUpdate()
    {
        FriendReqList kList = PlayerData.Instance().GetDataObject<FriendReqList>(DataTypeIndex.DTI_StrangerSkill);
        m_iStrangerCount = (kList != null && kList.kFriendReqList != null) ? kList.kFriendReqList.Count : 0;
    }

    public bool IsFriend(int iPlayerID)
    {
        return m_kFriendIDs.Contains(iPlayerID);
    }

    /// <summary>
    /// Accepts the friend request of the player; the new friend list comes back as message 457.
    /// </summary>
    public void ReqConfirmAddFriend(int iPlayerID)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_CONFIRM_ADD_FRIEND, iPlayerID);
        m_kReqIDs.Remove(iPlayerID);
    }

    public void ReqRefuseFriend(int iPlayerID)
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REFUSE_FRIEND, iPlayerID);
        m_kReqIDs.Remove(iPlayerID);
    }

    /// <summary>
    /// The friend who helps in the next battle; 0 means none.
    /// </summary>
    public void SetLastBattleFriendID(int iPlayerID)
    {
        m_iLastBattleFriendID = iPlayerID;
    }

    public void SetLastBattleFriendCardID(int iCardID)
    {
        m_iLastBattleFriendCardID = iCardID;
    }
}
