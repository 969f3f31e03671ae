using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Kakao friends known to the server: the game event EVENT_KAKAO_FRIENDS carries their player ids
/// in intparam and their Kakao nicknames in strparam, index for index.
/// </summary>
public class SYSFriendSystemKK : Singleton<SYSFriendSystemKK>
{
    public const int EVENT_KAKAO_FRIENDS = 462;

    private Dictionary<int, Friend_KK> m_kFriends = new Dictionary<int, Friend_KK>();

    public void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc(EVENT_KAKAO_FRIENDS, OnKakaoFriends);
    }

    void OnKakaoFriends()
    {
        GameEvent kEvent = PlayerData.Instance().GetGameEvent();
        m_kFriends.Clear();
        for (int i = 0; i < kEvent.intparam.Count && i < kEvent.strparam.Count; ++i)
        {
            Friend_KK kFriend = new Friend_KK();
            kFriend.iPlayerID = kEvent.intparam[i];
            kFriend.nickname = kEvent.strparam[i];
            m_kFriends[kFriend.iPlayerID] = kFriend;
        }
    }

    /// <summary>
    /// Null when the player is no Kakao friend.
    /// </summary>
    public Friend_KK GetFriendAccountByPid(int iPlayerID)
    {
        Friend_KK kFriend;
        m_kFriends.TryGetValue(iPlayerID, out kFriend);
        return kFriend;
    }
}
