/*
 * Lets the player draw from one stone lottery activity, chosen by id through SetActivityID, which
 * clears the last result and refreshes the cost and ticket labels. Both draw buttons ask the
 * activity to send one request, with multiplier 1 or 10, and show its error text if it refuses.
 * The result arrives later as a message: its listener is registered in Awake and removed in
 * OnDestroy, and it writes the reward name and count before refreshing the labels.
 */
using UnityEngine;

/// <summary>
/// Stone lottery screen: draws once or ten times through SYSActivityLotteryStone and shows the
/// result it broadcasts (MN_LotStoneResult: panel, reward index, reward name, reward count).
/// </summary>
public class UILotteryStone : MonoBehaviour
{
    public GameObject m_kBtnOnce;
    public GameObject m_kBtnTen;
    public GameObject m_kBtnClose;
    public UILabel m_kLabCost;
    public UILabel m_kLabTicket;
    public UILabel m_kLabResult;

    private int m_nActivityID;

    void Awake()
    {
        MessageHelper.AddListener<int, int, string, int>(MessageName.MN_LotStoneResult, OnLotResult);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int, int, string, int>(MessageName.MN_LotStoneResult, OnLotResult);
    }

    void Start()
    {
        UIEventListener.Get(m_kBtnOnce).onClick += OnDrawOnce;
        UIEventListener.Get(m_kBtnTen).onClick += OnDrawTen;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void SetActivityID(int nActivityID)
    {
        m_nActivityID = nActivityID;
        // The previous activity's result is cleared, so it is not shown against the new one.
        m_kLabResult.text = string.Empty;
        Refresh();
    }

    private SYSActivityLotteryStone GetActivity()
    {
        // The as-cast yields null when the activity found is of another type, and every caller
        // then does nothing.
        return Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityLotteryStone;
    }

    private void Refresh()
    {
        SYSActivityLotteryStone kActivity = GetActivity();
        if (kActivity == null)
        {
            return;
        }
        // The cost shows tickets when IsHarmonized is true and money otherwise.
        m_kLabCost.text = kActivity.IsHarmonized() ? kActivity.GetConsumeTicket().ToString() : kActivity.GetConsumeMoney().ToString();
        m_kLabTicket.text = SYSInfoSystem.Instance().GetLotteryStoneTicket().ToString();
    }

    private void Draw(int nMulti)
    {
        SYSActivityLotteryStone kActivity = GetActivity();
        if (kActivity == null)
        {
            return;
        }
        // A non-null answer is the reason nothing was sent.
        string strError = kActivity.SendLotRequest(1, nMulti);
        if (strError != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strError);
        }
    }

    private void OnDrawOnce(GameObject go)
    {
        Draw(1);
    }

    private void OnDrawTen(GameObject go)
    {
        // Ten draws are one request with multiplier 10, not ten separate requests.
        Draw(10);
    }

    private void OnClose(GameObject go)
    {
        Singleton<UIManager>.Instance().CloseLotteryStoneUI();
    }

    private void OnLotResult(int nPanelNum, int nRewardIndex, string strRewardName, int nRewardNum)
    {
        // A reward named Gold with count 5 shows as "Gold x5".
        m_kLabResult.text = strRewardName + " x" + nRewardNum;
        // Refreshing after a result updates the ticket label to match whatever the draw changed.
        Refresh();
    }
}
