using UnityEngine;

/// <summary>
/// A draw button of the lottery mode screen: sets the lottery type and the number of draws, then
/// opens the lottery screen.
/// </summary>
public class UILotteryModeItem : MonoBehaviour
{
    public UILabel m_kLabelTimes;

    ECardLotteryType m_eType;
    int m_nTimes;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    public void Setdata(ECardLotteryType eType, int nTimes)
    {
        m_eType = eType;
        m_nTimes = nTimes;
        m_kLabelTimes.text = nTimes.ToString();
    }

    void OnClick(GameObject kGo)
    {
        MessageHelper.Broadcast(MessageName.MN_LotteryTypeChange, (int)m_eType);
        MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, m_nTimes);
        Singleton<UIManager>.Instance().CloseLotteryModeUI();
        Singleton<UIManager>.Instance().ShowLotteryCardUI();
    }
}
