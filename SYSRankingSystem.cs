/*
 * Caches leaderboards per rank type. RequestUpdate asks the server for one type, and
 * OnRecieveTopList stores the answer in m_TopList, keyed by the table id. The getters read from
 * that cache for display. Answers flagged as unchanged leave the cache as it is, so the last
 * received list stays. A broadcast parser registered under id 7005 turns broadcast parameters into
 * a formatted title.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using sanguoprotocol;
using System.IO;

public class SYSRankingSystem : Singleton<SYSRankingSystem>
{
    /// <summary>
    /// Flattened copy of one server SCTopItem; head holds the avatar id.
    /// </summary>
    public class TopListItem
    {
        public int rank;
        public string playername;
        public int maxZhanli;
        public int param1;
        public int playerID;
        public int score;
        public int head;
        
        public TopListItem()
        {
            rank = 0;
            playername = string.Empty;
            maxZhanli = 0;
            param1 = 0;
            playerID = 0 ;
            score = 0;
            head = 0;
        }
    }

    public class TopListInfo
    {
        public int nRankType;
        public int updateTime;
        public int resetTime;
        /// <summary>
        /// Stays null until a list arrives. After that it is cleared and refilled in place on each
        /// later answer.
        /// </summary>
        public List<TopListItem> rankItems;

        public TopListInfo()
        {
            nRankType = 0;
            updateTime = 0;
            resetTime = 0;
            rankItems = null;
        }
    }
    
    private Dictionary<int, TopListInfo> m_TopList = new Dictionary<int, TopListInfo>();
    /// <summary>
    /// Holds the last deserialized answer and is replaced on every message, including by null when
    /// parsing fails.
    /// </summary>
    private SCTopList m_kTopListData = new SCTopList();

    public void Init()
    {
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_TOPLIST_ANS, OnRecieveTopList);
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc(7005, OnBroadcastToplistInfo); 
    }

    public SYSRankingSystem()
    {
        
    }

    /// <summary>
    /// Needs at least one string and one int. The int is the CSVTopList id, and the row's
    /// strChampionTitle is used as a format string with the first string as {0}. If either list is
    /// short, or no row exists, it returns false with strOutput empty.
    /// </summary>
    public bool OnBroadcastToplistInfo(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = string.Empty;

        if (strParam == null || strParam.Count < 1)
        {
            return false;
        }

        if (intParam == null || intParam.Count < 1)
        {
            return false;
        }

        CSVTopList.Item kItem = CSVTopList.Instance().GetItem(intParam[0]);
        if (kItem == null)
        {
            return false;
        }

        strOutput = string.Format(kItem.strChampionTitle, strParam[0]);
        return true;
    }

    private void OnRecieveTopList(int iMsgType, MemoryStream kStream)
    {
        m_kTopListData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(SCTopList)) as SCTopList;
        // An answer with changed set to false leaves the times and items untouched.
        if (m_kTopListData == null || !m_kTopListData.changed)
            return;

        int nRankType = m_kTopListData.topCsvID;
        
        if (!m_TopList.ContainsKey(nRankType))
        {
            m_TopList[nRankType] = new TopListInfo();
        }

        TopListInfo info = m_TopList[nRankType];
        info.nRankType = nRankType;
        info.resetTime = m_kTopListData.nextResetDate;
        info.updateTime = m_kTopListData.updateDate;
        if (info.rankItems == null)
        {
            info.rankItems = new List<TopListItem>();
        }
        
        // A null item list empties the cached list instead of keeping the old rows.
        if (m_kTopListData.topItems != null)
        {
            info.rankItems.Clear();
            for (int i = 0; i < m_kTopListData.topItems.Count; i++)
            {
                TopListItem item = new TopListItem();
                SCTopItem topItem = m_kTopListData.topItems[i];
                item.rank = topItem.rank;
                item.playername = topItem.playername;
                item.maxZhanli = topItem.maxZhanli;
                item.playerID = topItem.playerID;
                item.param1 = topItem.param1;
                item.score = topItem.score;
                item.head = topItem.avatarID;
                
                info.rankItems.Add(item);
            }
        }
        else
        {
            info.rankItems.Clear();
        }
    }

    /// <summary>
    /// Both time getters return 0 for an unknown type, the same value as a type whose server time
    /// is 0.
    /// </summary>
    public int GetUpdateTime(int nRankType)
    {
        if (m_TopList.ContainsKey(nRankType))
        {
            return m_TopList[nRankType].updateTime;
        }
        return 0;
    }

    public int GetResetTime(int nRankType)
    {
        if (m_TopList.ContainsKey(nRankType))
        {
            return m_TopList[nRankType].resetTime;
        }
        return 0;
    }

    /// <summary>
    /// Scans the list in order for the local player's id. Returns -1 when the type is unknown, the
    /// list is empty or the player is not listed.
    /// </summary>
    public int GetMyRank(int nRankType)
    {
        if (m_TopList.ContainsKey(nRankType))
        {
            TopListInfo info = m_TopList[nRankType];
            if (info.rankItems != null)
            {
                foreach (var item in info.rankItems)
                {
                    if (item.playerID == PlayerData.Instance().GetPlayerID())
                    {
                        return item.rank;
                    }
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Each row is four strings: rank and name, then param1 and score for type 0, or the zhanli
    /// level title (empty if there is no table row) and maxZhanli for other types. For example,
    /// type 0 with rank 1, param1 30 and score 500 gives ["1", name, "30", "500"]. Returns null
    /// only for a type never requested or received.
    /// </summary>
    public List< List<string> > GetRankItems(int nRankType)
    {
        if (!m_TopList.ContainsKey(nRankType))
        {
            return null;
        }

        List< List<string> > list = new List< List<string> >();
        TopListInfo info = m_TopList[nRankType];
        if (info.rankItems != null)
        {
            foreach (var item in info.rankItems)
            {
                List<string> datas = new List<string>();
                datas.Add(item.rank.ToString());
                datas.Add(item.playername);

                switch(nRankType)
                {
                    case 0:
                        {
                            datas.Add(item.param1.ToString());
                            datas.Add(item.score.ToString());
                            list.Add(datas);
                        }
                        break;
                    default:
                        {
                            int levelLimit = SYSInfoSystem.Instance().GetZhanliLevel(item.maxZhanli);
                            CSVZhanliLevel.Item kZhanliLevel =  CSVZhanliLevel.Instance().GetItem(levelLimit);
                            datas.Add((kZhanliLevel == null)? string.Empty : kZhanliLevel.strTitle);
                            datas.Add(item.maxZhanli.ToString());
                            list.Add(datas);
                        }
                        break;
                }

                
            }
        }

        return list;
    }

    /// <summary>
    /// Creates an empty entry if needed, so GetRankItems then returns an empty list instead of
    /// null. The cached update time, which is 0 on the first request, is sent along with the type.
    /// </summary>
    public void RequestUpdate(int nRankType)
    {
        int nUpdateTime = 0;
        if (!m_TopList.ContainsKey(nRankType))
        {
            m_TopList[nRankType] = new TopListInfo();
        }
        TopListInfo info = m_TopList[nRankType];
        nUpdateTime = info.updateTime;

        GameEvent ge = new GameEvent();
        ge.eventtype = 0;
        ge.intparam = new List<int>();
        ge.intparam.Add(nRankType);
        ge.intparam.Add(nUpdateTime);
        Game.Instance().GetNetMsgSender().Send(ge, ProtocolType.CS_TOPLIST_QUERY);
    }

    /// <summary>
    /// Returns the cached object itself, so changes made by the caller alter the cache.
    /// </summary>
    public TopListInfo GetTopListInfo(int ranktype)
    {
        if (!m_TopList.ContainsKey(ranktype))
        {
            return null;
        }

        return m_TopList[ranktype];
    }
}
