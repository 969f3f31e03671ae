using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Level data the screens ask for: the states of the chapter reward chests (message 42, kept by
/// PlayerData) and the strength of a level's enemy. A chest whose state changed since the last
/// look is reported once through the dirty flag and the latest changed id and state.
/// </summary>
public class SYSLevelSystem : Singleton<SYSLevelSystem>
{
    private Dictionary<int, int> m_kStatus = new Dictionary<int, int>();
    private int m_nSeenFlag = -1;
    private bool m_bDirty = false;
    private int m_nLatestChangedID = 0;
    private int m_nLatestChangedStatus = 0;

    /// <summary>
    /// Takes in the chest states once PlayerData holds new ones.
    /// </summary>
    private void Refresh()
    {
        int nFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_TuituReward);
        if (nFlag == m_nSeenFlag)
        {
            return;
        }
        m_nSeenFlag = nFlag;
        SCTuituRewardAsset kAsset = PlayerData.Instance().GetDataObject<SCTuituRewardAsset>(DataTypeIndex.DTI_TuituReward);
        if (kAsset == null)
        {
            return;
        }
        for (int i = 0; i < kAsset.kRewardID.Count && i < kAsset.kStatus.Count; i++)
        {
            int nID = kAsset.kRewardID[i];
            int nStatus = kAsset.kStatus[i];
            int nOld;
            if (m_kStatus.TryGetValue(nID, out nOld) && nOld != nStatus)
            {
                m_bDirty = true;
                m_nLatestChangedID = nID;
                m_nLatestChangedStatus = nStatus;
            }
            m_kStatus[nID] = nStatus;
        }
    }

    /// <summary>
    /// 1 not reached, 2 claimable, 3 claimed; 0 for a chest the server has not named.
    /// </summary>
    public int GetStatusByID(int nRewardID)
    {
        Refresh();
        int nStatus;
        return m_kStatus.TryGetValue(nRewardID, out nStatus) ? nStatus : 0;
    }

    public bool GetDirtyFlag()
    {
        Refresh();
        return m_bDirty;
    }

    public void ResetDirtyFlag()
    {
        m_bDirty = false;
    }

    public int GetLatestChangedID()
    {
        return m_nLatestChangedID;
    }

    public int GetLatestChangedStatus()
    {
        return m_nLatestChangedStatus;
    }

    /// <summary>
    /// The strength the level's enemy stands for (its needed zhanli); 0 for an unknown level.
    /// </summary>
    public int GetLevelNPCZhanli(int nLevelID)
    {
        CSVLevel.Item kItem = CSVLevel.Instance().GetItem(nLevelID);
        return kItem != null ? kItem.nNeedZhanli : 0;
    }
}
