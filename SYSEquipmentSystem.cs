using sanguoprotocol;

/// <summary>
/// The equipment activity: how often each activity was fought (EquipmentActivityAsset), the mode
/// chosen for the next fight, and the reward of the last finished one with its data version.
/// </summary>
public class SYSEquipmentSystem : Singleton<SYSEquipmentSystem>
{
    public int m_CurModeType = 0;

    public int m_iFinishDataVersionID = 0;
    public int m_iFinishShowVersionID = 0;
    public int m_iRewardResType = 0;
    public int m_iRewardResNum = 0;
    public int m_iRewardTicketType = 0;
    public int m_iRewardTicketNum = 0;

    /// <summary>
    /// 0 for an activity not fought yet, or before the data arrives.
    /// </summary>
    public int GetEquipActivityCount(int iActivityID)
    {
        EquipmentActivityAsset kAsset = PlayerData.Instance().GetDataObject<EquipmentActivityAsset>(DataTypeIndex.DTI_EquipmentActivity);
        if (kAsset == null || kAsset.Data == null)
        {
            return 0;
        }
        foreach (EquipmentActivityData kData in kAsset.Data)
        {
            if (kData.ActivityID == iActivityID)
            {
                return kData.Count;
            }
        }
        return 0;
    }
}
