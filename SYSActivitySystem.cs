/*
 * Owns one activity object per activity id and keeps the list of open activities plus at most one
 * pending newly-opened id. Init builds objects from the activity table. OnActivityInfoUpdate
 * closes everything, reopens what the server lists (creating objects for unknown ids) and rebuilds
 * the open list. Update ticks open activities, detects open and closed transitions against
 * m_kActivityState, and drops the pending id once the player is in a city scene with no
 * full-screen UI. Each change bumps m_nDirtyFlag, which callers poll through GetDirtyFlag. Game
 * events go to the activity named by the event's first int parameter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using sanguoprotocol;

public partial class SYSActivitySystem : Singleton<SYSActivitySystem>
{
#region member variables
	/// <summary>
	/// Filled by Init with one entry per table row and by OnActivityInfoUpdate with server-only
	/// ids.
	/// </summary>
	private Dictionary<int, SYSAcivityBase> m_kActivityMap = new Dictionary<int, SYSAcivityBase>();
    /// <summary>
    /// Set by JoinActivity and RestoreBattle, read back by GetCurrentActivityID.
    /// </summary>
    int m_kCurActivity;
    /// <summary>
    /// Stays true from the moment a prompt is taken in Update until OnActivityPromptFinish clears
    /// it, blocking further prompt handling.
    /// </summary>
    bool m_bShowPrompt = false;
    /// <summary>
    /// Change counter that starts at -1 and only increases.
    /// </summary>
    int m_nDirtyFlag = -1;

    /// <summary>
    /// Open activity ids with the most recently opened first, since new ids are inserted at index
    /// 0.
    /// </summary>
    List<int> m_iOpendActivity = new List<int>();
    /// <summary>
    /// Holds at most one id, because ids are only added while the list is empty.
    /// </summary>
    List<int> m_iNewOpenActivity = new List<int>();
    /// <summary>
    /// Last open state seen per table id, so Update can tell when an activity flips.
    /// </summary>
    Dictionary<int, bool> m_kActivityState = new Dictionary<int, bool>();

#endregion

#region member functions

	public void Init()
	{
        MessageDispatcher.Instance().RegeditEventFunc((int)MessageName.MN_GameEvent, OnEventActivity);
        MessageHelper.AddListener(MessageName.MN_ActivityPromptFinish, OnActivityPromptFinish);

        m_kActivityState.Clear();

        // The map is not cleared here, so Init must run only once; a second call would reach Add
        // with an existing id and throw.
        foreach (KeyValuePair<int, CSVActivity.Item> pair in CSVActivity.Instance().m_kItems)
        {
            CSVActivity.Item item = pair.Value;
            // Each object gets its base Init, then the table-row Init, then InitEx, and starts
            // closed. The InitEx result is not checked, so the activity is kept even when its
            // parameters fail to parse.
            SYSAcivityBase acivity = CreatAcivity(item.nType);
            acivity.Init();
            acivity.Init(item);
            acivity.InitEx(item);
            acivity.SetOpen(false);

			m_kActivityMap.Add(item.id, acivity);

            if (!m_kActivityState.ContainsKey(item.id))
            {
                m_kActivityState.Add(item.id, false);
            }
        }
	}


	public void Update()
	{
        // Only open activities are ticked.
        foreach (KeyValuePair<int, SYSAcivityBase> pair in   m_kActivityMap)
        {
            SYSAcivityBase acivity = pair.Value;
            if (acivity.IsOpen())
            {
                acivity.Update();
            }
        }

        foreach (KeyValuePair<int, CSVActivity.Item> pair in CSVActivity.Instance().m_kItems)
        {
            CSVActivity.Item item = pair.Value;

            // Only table ids have a state entry, so server-only activities are skipped; for table
            // ids GetAcivity cannot return null because Init added them all.
            if (m_kActivityState.ContainsKey(item.id))
            {
                SYSAcivityBase acivity = GetAcivity(item.id);

            
                // If activity 5 was recorded closed and is now open, it becomes the pending id if
                // none is pending, moves to the front of the open list, its state turns true, and
                // the counter goes up by one.
                if (acivity.IsOpen() != m_kActivityState[item.id])
                {
                    if (acivity.IsOpen())
                    {
                        if (!m_iNewOpenActivity.Contains(item.id) && m_iNewOpenActivity.Count == 0)
                        {
                            m_iNewOpenActivity.Add(item.id);
                        }

                        if (!m_iOpendActivity.Contains(item.id))
                        {
                            m_iOpendActivity.Insert(0, item.id);
                        }
                    }
                    else
                    {
                        if (m_iOpendActivity.Contains(item.id))
                        {
                            m_iOpendActivity.Remove(item.id);
                        }
                    }

                    m_kActivityState[item.id] = acivity.IsOpen();

                    ++m_nDirtyFlag;
                }
            }
        }
        
        if( m_iNewOpenActivity.Count >0 && !m_bShowPrompt)
        {
            // No prompt is taken outside a city scene, for example right after first login.
            int nIndex = (int)Game.Instance().GetCurScene();
            if (false == Singleton<SYSSceneHelp>.Instance().IsInCityScene(nIndex))
            { // First login not need prompt
                return;
            }

            if (Singleton<UIManager>.Instance().AnyFullSceenUIOpen())
            { //待所有界面都关闭后再弹出
                return;
            }

            // Set before the loop so the prompt is handled only once until OnActivityPromptFinish
            // resets it.
            m_bShowPrompt = true;

            // A pending id whose activity is still open is removed; one that closed in the
            // meantime stays pending.
            for (int i = 0; i < m_iNewOpenActivity.Count; i++)
            {
                SYSAcivityBase acivity = GetAcivity(m_iNewOpenActivity[i]);
                if (acivity.IsOpen())
                {
                    CSVActivity.Item item = CSVActivity.Instance().GetItem(m_iNewOpenActivity[i]);
                    if (item != null && !item.strIcon.Contains("null") && item.nType != 6)
                    {
                    }

                    m_iNewOpenActivity.RemoveAt(i);
                }
            }
        }
	}

    void OnActivityPromptFinish()
    {
        m_bShowPrompt = false;
        Singleton<UIManager>.Instance().CloseActivityOpen();
    }



    public void OnActivityAessetUpdate()
    {
    }

    public AccumulationActivityPlayerData GetAccumulationActivityPlayerDataById(int iActivityId)
    {
        AccumulationActivityAsset activityAsset = PlayerData.Instance().GetDataObject<AccumulationActivityAsset>(DataTypeIndex.DTI_AccumulationActivityAsset);
        if (activityAsset == null) return null;

        // Linear search by activity id; returns null when the asset is missing or has no match.
        int iActivityCount = activityAsset.kAccumulationActivityAsset.Count;
        for (int i = 0; i < iActivityCount; i++)
        {
            if (iActivityId== activityAsset.kAccumulationActivityAsset[i].iActivityId)
                return activityAsset.kAccumulationActivityAsset[i];
        }

        return null;
    }


    public void OnActivityInfoUpdate()
    {
        // Local list of the ids the server reports this time, separate from the m_iOpendActivity
        // field.
        List<int> m_iOpenActivity = new List<int>();

        ActivityInfo activityInfo = PlayerData.Instance().GetDataObject<ActivityInfo>(DataTypeIndex.DTI_ActivityInfoData);
        if (activityInfo == null) return;
        if (activityInfo.kActivityInfo == null) return;

        int iActivityInfoNum = activityInfo.kActivityInfo.Count;

        //先都关上
        ++m_nDirtyFlag;
        // Closing everything first means any activity absent from the server list ends up closed;
        // the counter is bumped once per call even when nothing changed.
        foreach (KeyValuePair<int, SYSAcivityBase> pair in m_kActivityMap)
        {
            SYSAcivityBase acivity = pair.Value;
            acivity.SetOpen(false);
        }

        for (int i = 0; i < iActivityInfoNum; i++)
        {
            if (activityInfo.kActivityInfo[i] == null)
            {
                continue;
            }

            int iActivityID = activityInfo.kActivityInfo[i].iID;
            SYSAcivityBase activity = GetAcivity(iActivityID);
            if (activity != null)
            {
                activity.SetInfo(activityInfo.kActivityInfo[i]);
            }
            else
            {
                // For an unknown id the object type comes from the server info; table
                // initialization runs only if the table has a row for that id.
                activity = CreatAcivity(activityInfo.kActivityInfo[i].iType);
                activity.Init();
                CSVActivity.Item rItem = CSVActivity.Instance().GetItem(iActivityID);
                if (rItem != null)
                {
                    activity.Init(rItem);
                    activity.InitEx(rItem);
                }
                activity.SetInfo(activityInfo.kActivityInfo[i]);

                // Ids added here get no m_kActivityState entry, so Update never tracks their
                // transitions.
                m_kActivityMap.Add(iActivityID, activity);
            }

            activity.SetOpen(true); 

            m_iOpenActivity.Add(iActivityID);
        }

        // The pending prompt is discarded and chosen again from this update's newly opened ids.
        m_iNewOpenActivity.Clear();

        int nCount = 0;
        // The index only advances when an id is kept, because Remove shifts the later ids down.
        // With an open list of [7,3,9] and a server list of {3,9}, 7 is removed at index 0 and
        // then 3 and 9 are kept.
        while (nCount < m_iOpendActivity.Count)
        {
            if (m_iOpenActivity.Contains(m_iOpendActivity[nCount]))
            {
                nCount++;
            }
            else
            {
                m_iOpendActivity.Remove(m_iOpendActivity[nCount]);
            }
        }

        // Iterates in server order and inserts each new id at the front, so the last new id ends
        // up first. Only the first new id becomes the pending prompt.
        foreach (int iActivityID in m_iOpenActivity)
        {
            SYSAcivityBase activity = GetAcivity(iActivityID);
            if (activity == null)
            {
                continue;
            }

            if (activity.IsOpen())
            {
                if (!m_iOpendActivity.Contains(iActivityID))
                {
                    m_iOpendActivity.Insert(0, iActivityID);
                    if (m_iNewOpenActivity.Count == 0)
                    {
                        m_iNewOpenActivity.Add(iActivityID);
                    }
                }

                // Marking the state true keeps Update from counting this opening a second time.
                if (m_kActivityState.ContainsKey(iActivityID))
                {
                    m_kActivityState[iActivityID] = true;
                }
            }
        }
    }

    public ActivityPlayerData GetPlayerDataById(int nActivityId)
    {
        ActivityAsset activityAsset = PlayerData.Instance().GetDataObject<ActivityAsset>(DataTypeIndex.DTI_ActivityAsset);
        if (activityAsset == null) return null;
        if (activityAsset.kActivityAsset == null) return null;

        for (int i = 0; i < activityAsset.kActivityAsset.Count; i++)
        {
            if (activityAsset.kActivityAsset[i].iID == nActivityId)
            {
                return activityAsset.kActivityAsset[i];
            }
        }

        return null;

    }

    public int GetCurrentActivityID()
    {
        return m_kCurActivity;
    }
	// event function ///////////////////
	void OnEventActivity()
	{
        GameEvent gameEvent = PlayerData.Instance().GetGameEvent();
		// The first int parameter must carry the activity id.
		if (gameEvent.intparam.Count <= 0)
		{
			Debug.LogError("Activity GameEvent param not enough. server error");
			return;
		}
		
		int iActivityID = gameEvent.intparam[0];
		SYSAcivityBase acivity = GetAcivity(iActivityID);
        acivity.OnAcivityEvent(gameEvent);
	}

    public SYSAcivityBase GetAcivity(int iActivityID)
    {
		if (!m_kActivityMap.ContainsKey(iActivityID))
		{
			return null;
		}
		return m_kActivityMap[iActivityID];
    }

	private SYSAcivityBase CreatAcivity(int AcivityType)
	{
		// ActivityType and GoldCardActivityType values share one switch, so their numbers must
		// stay distinct for it to compile; AT_INFO and unknown types get the plain base class.
		switch (AcivityType)
		{
		case (int)ActivityType.AT_SYSTEM_CARD:
			return new SYSAcivityRichCard();
		case (int)ActivityType.AT_DIANMOND_CARD:
			return new SYSActivityGoldCard();
        case (int)ActivityType.AT_FUZHUANSHI:
            return new SYSActivityLotteryStone();
        case (int)ActivityType.AT_HUANGJINZHAN:
            return new SYSActivityYellowBattle();
        case (int)ActivityType.AT_DAILYLOGINREWARD:
            return new SYSActivityLoginReward();
        case (int)ActivityType.AT_SPECIALLOGINREWARD:
            return new SYSActivityExtraReward();
        case (int)ActivityType.AT_ACCUMULATION:
            return new SYSActivityAccumulation();
        case (int)ActivityType.AT_INFO:
            return new SYSAcivityBase();
        case (int)ActivityType.AT_NORMAL_RECHARGEBACK:
            return new SYSActivityNormalRechargeBack();
        case (int)ActivityType.AT_FIRST_RECHARGE:
            return new SYSAcivityFirstRecharge();
        case (int)ActivityType.AT_FREE_COLLECT:
            return new SYSActivityLunaCard();
        case (int)ActivityType.AT_CHALLENGE:
            return new SYSActivityChallenge();
        case (int)ActivityType.AT_EQUIPEXCHANGE:
            return new SYSActivityEquipment();
        case (int)GoldCardActivityType.AD_CR_GOLD_CARD:
            return new SYSActivityCRGoldCard();
		default:
			return new SYSAcivityBase();
		}
	}

    public string GetAcivityTexture(int iActivityID)
    {
        CSVActivity.Item rItem = CSVActivity.Instance().GetItem(iActivityID);

        // The texture lookups return an empty string when the table has no row for the id.
        if (rItem != null)
            return rItem.strMiniPic;

        return string.Empty;
    }


    // 取活动大图的资源名称
    public string GetAcivityBaseGBTexture(int iActivityID)
    {
        CSVActivity.Item rItem = CSVActivity.Instance().GetItem(iActivityID);

        if (rItem != null)
            return rItem.strGBBasePic;

        return string.Empty;
    }

    // 取活动大图上的活动指引图资源名称
    public string GetAcivityBaseGBDynamicTexture(int iActivityID)
    {
        CSVActivity.Item rItem = CSVActivity.Instance().GetItem(iActivityID);

        if (rItem != null)
            return rItem.strGBDynamicPic;

        return string.Empty;
    }

    public void JoinActivity(int iActivityID)
    {
        SYSAcivityBase acivity = GetAcivity(iActivityID);
        // The current id is recorded even when no activity exists for it.
        m_kCurActivity = iActivityID;
        if (acivity != null)
        {
            acivity.JoinIn();
        }        
        

    }

    public bool IsHaveValidActivtiy()
    {
        foreach (KeyValuePair<int, SYSAcivityBase> pair in m_kActivityMap)
        {
            SYSAcivityBase acivity = pair.Value;
            if (null == acivity)
            {
                continue;
            }

            if (acivity.IsOpen())
            {
                return true;
            }
        }

        return false;
    }

    public bool IsActivtiyOpen(int iActivityID)
    {
        SYSAcivityBase acivity = GetAcivity(iActivityID);

        if (acivity == null)
        {
            return false;
        }

        return acivity.IsOpen();
    }

    public int GetDirtyFlag()
    {
        return m_nDirtyFlag;
    }


    public List<int> GetOpenActivity()
    {
        // Returns the live list, so a caller that changes it changes this system's state.
        return m_iOpendActivity;
    }

    public void RestoreBattle(int iActivityID)
    {
        m_kCurActivity = iActivityID;
    }

#endregion
}

public class RewardPlayerInfo
{
    public string m_sName = string.Empty;
    public int m_nKilledWarriors = 0;
}

public class RewardGuildInfo
{
    public string m_sName = string.Empty;
    public int rank;
    public int m_nKilledWarriors = 0;
    public int m_nJoinCount = 0;
}

public class YellowBattlePlayerInfo
{
    public const int MaxFatigue = 100;
    public int m_fLeftRestTime = 0;
    public int m_nKillWarriors = 0;
    public int m_nFatigue = 0;
}
