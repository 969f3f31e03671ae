using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Competitor ladder (super PVP). Its state comes with the battle info (message 654) and the
/// ranking with message 652; the opponent found arrives as message 653. Requests are game events.
/// </summary>
public class SYSCompetitor : Singleton<SYSCompetitor>
{
    //request event types
    public const int EVENT_REQ_BATTLE_INFO = 655;
    public const int EVENT_REQ_RANK_INFO = 656;
    public const int EVENT_REQ_FIND_TARGET = 657;
    public const int EVENT_REQ_DO_BATTLE = 658;
    public const int EVENT_REQ_CANCEL_FIND = 659;

    public int m_iSeasonID;
    public int m_iCompetitotPoint;
    public int m_iMyRank;
    public bool m_bOpen;
    public bool m_bResultShow;
    public bool m_bFinalsOpen;
    /// <summary>
    /// Set when a competitor battle ends, so the screen opens again on the way back.
    /// </summary>
    public bool m_bShowUI;
    /// <summary>
    /// Set when the search is cancelled; the screen clears it once it has closed its search panel.
    /// </summary>
    public bool m_bCancelFind;
    public List<CompetitorData> m_kBattleRecordList = new List<CompetitorData>();

    public void OnBattleInfo()
    {
        CompetitorInfo kInfo = PlayerData.Instance().GetDataObject<CompetitorInfo>(DataTypeIndex.DTI_CompetitorBattleInfo);
        if (kInfo == null)
        {
            return;
        }
        m_iSeasonID = kInfo.iSeasonID;
        m_iCompetitotPoint = kInfo.iPoint;
        m_bOpen = kInfo.bOpen;
        m_bResultShow = kInfo.bResultShow;
        m_bFinalsOpen = kInfo.bFinalsOpen;
        m_kBattleRecordList = (kInfo.kBattleRecord != null) ? kInfo.kBattleRecord : new List<CompetitorData>();

        // The finals are the cup team battle; its group is asked for once they open.
        if (m_bFinalsOpen && Singleton<SYSTeamBattleSystem>.Instance().GetGroupID() == -1)
        {
            Singleton<SYSTeamBattleSystem>.Instance().UpdateSelfInfo();
        }
    }

    public void OnRankInfo()
    {
        ArenaTotalRank kRank = PlayerData.Instance().GetDataObject<ArenaTotalRank>(DataTypeIndex.DTI_CompetitorRankInfo);
        if (kRank == null)
        {
            return;
        }
        m_iMyRank = kRank.iMyRank;
    }

    /// <summary>
    /// The time text of the current season's stage: the primary time while the ladder is open or
    /// shows its result, the advanced time while the finals are open.
    /// </summary>
    public string GetSuperPVPString()
    {
        CSVCompetitorInfo.Item kItem = CSVCompetitorInfo.Instance().GetItem(m_iSeasonID);
        if (kItem == null)
        {
            return string.Empty;
        }
        if (m_bOpen || m_bResultShow)
        {
            return kItem.strPrimaryTime;
        }
        if (m_bFinalsOpen)
        {
            return kItem.strAdvancedTime;
        }
        return ConstString.UI_SuperPVP_No_Ready;
    }

    public void ReqBattleInfo()
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_BATTLE_INFO, m_iSeasonID);
    }

    public void ReqRankInfo()
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_RANK_INFO, m_iSeasonID);
    }

    public void ReqFindTarget()
    {
        m_bCancelFind = false;
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_FIND_TARGET, m_iSeasonID);
    }

    public void ReqDoBattle()
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_DO_BATTLE, m_iSeasonID);
    }

    public void ReqCancelFindTarget()
    {
        Singleton<SYSEventSystem>.Instance().SendGameEvent(EVENT_REQ_CANCEL_FIND, m_iSeasonID);
        m_bCancelFind = true;
    }
}
