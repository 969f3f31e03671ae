using UnityEngine;

/// <summary>
/// Yellow battle entry of the guild activity screen: how many members joined, whether the battle
/// is on, and a button that joins it while it is open.
/// </summary>
public class UIGuildYellowBattleItem : MonoBehaviour
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabDesc;
    public UILabel m_kLabJoinNum;
    public UILabel m_kLabState;
    public GameObject m_kBtnJoin;

    private SYSActivityYellowBattle m_kActivity;

    void Start()
    {
        UIEventListener.Get(m_kBtnJoin).onClick += OnJoin;
    }

    /// <summary>
    /// kActivity is null when no yellow battle is open.
    /// </summary>
    public void SetData(SYSActivityYellowBattle kActivity, int nMemberCount)
    {
        m_kActivity = kActivity;
        m_kLabTitle.text = ConstString.UI_GuildYellowBattleTitle;
        m_kLabDesc.text = ConstString.UI_GuildYellowBattleDesc;
        m_kLabJoinNum.text = ConstString.UI_GuildJoinNum + ": " + nMemberCount;
        m_kLabState.text = (kActivity != null) ? ConstString.UI_YellowBattle_State : ConstString.YellowBattleOver;
        m_kBtnJoin.SetActive(kActivity != null);
    }

    void OnJoin(GameObject go)
    {
        if (m_kActivity == null)
        {
            return;
        }
        Singleton<SYSActivitySystem>.Instance().JoinActivity(m_kActivity.m_iAcivityID);
    }
}
