using UnityEngine;

/// <summary>
/// Page of the extra reward activity: how many draws earn the extra reward and how much of it.
/// </summary>
public class UIExtraRewardEnter : MonoBehaviour
{
    public UILabel m_kLabLotCount;
    public UILabel m_kLabRewardNum;

    private int m_nActivityID;

    public void SetActivity(int nActivityID)
    {
        m_nActivityID = nActivityID;
        SYSActivityExtraReward kActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityExtraReward;
        if (kActivity == null)
        {
            return;
        }
        m_kLabLotCount.text = kActivity.GetLotCount().ToString();
        m_kLabRewardNum.text = kActivity.GetRewardNum().ToString();
    }
}
