/*
 * Tracks story progress against the CSVStory table. The current task index is the server's
 * finished task id plus one. Update, when called, opens or closes the dialog UI according to
 * GetDialogShow, which tests the current row's trigger type against scene, UI and battle state.
 * TaskFinished advances progress: rows with nSaveAnchor 1 are sent to the server and the index
 * waits for OnTaskDataUpdate, while other rows advance the index locally. Rows whose conversation
 * contains "[[$]]" are finished without showing a dialog. The class also patches level data from
 * game events and opens reward UIs when the story id changes.
 */
using System;
using sanguoprotocol;
using UnityEngine;

public class SYSTaskSystem : Singleton<SYSTaskSystem>
{
	/// <summary>
	/// Stays -1 until the first server task data, which finds no story row for it unless the table
	/// has a key of -1.
	/// </summary>
	private int m_nCurrentTaskIndex = -1; // == current finished taskid + 1
	/// <summary>
	/// Largest story key found by Init; stays 0 if no key is positive.
	/// </summary>
	private int m_nTaskEnd = 0;
	/// <summary>
	/// While false, GetDialogShow returns false, so Update keeps the dialog closed.
	/// </summary>
	private bool m_bCheckDialog = true;
	/// <summary>
	/// Kept in a field so Exit unregisters the same delegate instance that Init registered.
	/// </summary>
	private MessageDispatcher.GameEventFunc	m_FuncLevelUpdate;
	
	/// <summary>
	/// Set when a finished task is sent and cleared when task data arrives; read through
	/// GetWaitingState.
	/// </summary>
	private bool m_bWaitingServer = false;
	/// <summary>
	/// Passed as the second argument every time the dialog UI is shown or closed.
	/// </summary>
	private bool m_bShowFrontUI = false;

    /// <summary>
    /// Time.time of the last send, with m_fSendInterval and m_nLastSendTask: the same task id is
    /// not re-sent within 6 seconds.
    /// </summary>
    private float m_fLastSendTime = 0.0f;
    private float m_fSendInterval = 6f;
    private int m_nLastSendTask = -1;

	public void SetCheckDialog(bool bCheck)
	{
		m_bCheckDialog = bCheck;
	}

	/// <summary>
	/// Resets the index and scans every story key for the maximum. m_nTaskEnd is not reset first,
	/// so it keeps any larger earlier value.
	/// </summary>
	public void Init()
	{		
		m_FuncLevelUpdate = OnLevelDataUpdate;
		MessageDispatcher.Instance().RegeditEventFunc((int)eSanguoEvent.SE_LEVEL_UPDATE, m_FuncLevelUpdate);
		MessageHelper.AddListener<int>(MessageName.MN_StoryIDChanged, OnMSGStoryIDChanged);
		
		m_nCurrentTaskIndex = -1;
		
		//计算最大任务数量
		foreach (var kPair in CSVStory.Instance().m_kItems)
		{
			if(m_nTaskEnd < kPair.Key)
			{
				m_nTaskEnd = kPair.Key;
			}
		}
	}
	
	public void Exit()
	{
		MessageHelper.RemoveListener<int>(MessageName.MN_StoryIDChanged, OnMSGStoryIDChanged);
		MessageDispatcher.Instance().UnRegeditEventFunc((int)eSanguoEvent.SE_LEVEL_UPDATE, m_FuncLevelUpdate);
		m_FuncLevelUpdate = null;
	}
	
	/// <summary>
	/// With no row for the index, any open dialog is closed and the camera is told to move back.
	/// Otherwise, when a dialog is due, a skip-marked row is finished at once. Else the dialog
	/// opens unless the language is Japanese and isLastXuZhangId holds for this row. When no dialog
	/// is due, an open dialog is closed.
	/// </summary>
	public void Update()
	{
		int taskId = GetCurrentTaskIndex();

		CSVStory.Item csvdata = CSVStory.Instance().GetItem(taskId);
		
		if (csvdata == null)
		{	// no more story yet.
			if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog))	// close dialogUI.
			{
				Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Dialog, m_bShowFrontUI);
				MessageHelper.Broadcast(MessageName.MN_CameraMove, false);
			}
			return ;
		}
		
		if (GetDialogShow ())
		{
            if (csvdata.strConversation.Contains("[[$]]"))
            {
                TaskFinished(GetCurrentTaskIndex());
                return;
            }

			if (!Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog))	// open dialogUI.
			{
				if (Singleton<SdkInterface> .Instance ().Data.Language != RegionLanguage.CR_Japanese || !isLastXuZhangId (taskId))
				{
					Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Dialog, m_bShowFrontUI);
					MessageHelper.Broadcast(MessageName.MN_CameraMove, true);
				}
			}
		}
		else
		{
			if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_Dialog))	// close dialogUI.
			{
				Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Dialog, m_bShowFrontUI);
				MessageHelper.Broadcast(MessageName.MN_CameraMove, false);
			}
		}
	}

	/// <summary>
	/// Sets the index from the server, e.g. finished id 41 gives 42, and clears the waiting flag.
	/// If row 42 is skip-marked it is finished right away.
	/// </summary>
	public void OnTaskDataUpdate()
	{
		SCDataMyTasks data = PlayerData.Instance().GetDataObject<SCDataMyTasks>(DataTypeIndex.DTI_Task);
		Debug.Log("current taskid = " + data.finishedtaskid);

		m_bWaitingServer = false;
		m_nCurrentTaskIndex = data.finishedtaskid + 1;
		Debug.Log ("recieve current task id = " + m_nCurrentTaskIndex);
		Singleton<DebugOutput> .Instance ().Log ("recieve current task id frome server (m_nCurrentTaskIndex + 1) = " + m_nCurrentTaskIndex);

		int taskId = GetCurrentTaskIndex();
		CSVStory.Item csvdata = CSVStory.Instance().GetItem(taskId);
		if (csvdata == null) 
			return ;

		if (csvdata.strConversation.Contains("[[$]]"))	// tiaoguo
		{
			Debug.Log("curent taskid = qqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqqq");
			// 暂时：允许跳过剧情时，自动完成本step，然后处理下一step
			TaskFinished (GetCurrentTaskIndex ());
			return;
		}
	}

	/// <summary>
	/// Event int params are [level index, open value, normal stars, hell stars]. The index is only
	/// checked against normalopen's count; out of range logs an error and changes nothing. The
	/// patched data is stored back and marked dirty.
	/// </summary>
	public void OnLevelDataUpdate()
	{
		SCDataLevels data = PlayerData.Instance().GetDataObject<SCDataLevels>(DataTypeIndex.DTI_Level);
		if (null == data)
			return;

		GameEvent kEvent = PlayerData.Instance ().GetGameEvent ();
		if (kEvent.eventtype != (int)eSanguoEvent.SE_LEVEL_UPDATE)
			return;
		
		if (kEvent.intparam[0] >= data.normalopen.Count || kEvent.intparam[0] < 0)
		{
			Debug.LogError("Out of boundary.");
			return;
		}

		int iID = kEvent.intparam[0];
		data.normalopen[iID] = kEvent.intparam[1];
		data.normalstars[iID] = kEvent.intparam[2];
		data.hellstars[iID] = kEvent.intparam[3];
		PlayerData.Instance().SetDataObject(DataTypeIndex.DTI_Level,data);
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_Level);
	}

	public int GetCurrentTaskIndex()
	{
		return m_nCurrentTaskIndex; 
	}

	/// <summary>
	/// Returns 0 when the current index has no story row.
	/// </summary>
	public int GetNextNPCID()
	{
		CSVStory.Item kItem = CSVStory.Instance().GetItem(m_nCurrentTaskIndex);
		if(null == kItem)
			return 0;
		return kItem.nNextNPCID;
	}

	/// <summary>
	/// A row with reward type EPT_UI opens the full-screen UI whose id is nRewardValue;
	/// EPT_ShowHuoBanJiangLai passes that value to the battle system instead.
	/// </summary>
	private void OnMSGStoryIDChanged(int nCurID)
	{
		CSVStory.Item kItem = CSVStory.Instance().GetItem(nCurID);
		if(null == kItem)
			return;

		//顺带开启UI
		if(kItem.nRewardType == (int)ePrizeType.EPT_UI)
		{
			Singleton<UIManager>.Instance().ShowUI((FULLSCREENUI)kItem.nRewardValue);
		}
		if(kItem.nRewardType == (int)ePrizeType.EPT_ShowHuoBanJiangLai)
		{
			Singleton<SYSBattleSystem>.Instance().ShowLocalBattleInfo(kItem.nRewardValue); 
        }
	}

	/// <summary>
	/// False outside the city scene. A null row or next NPC id 0 counts as close. Otherwise it is
	/// close only when the NPC has a position and the horizontal distance is under
	/// CityHelper.m_fValidNpcInteractDistance.
	/// </summary>
	private bool isCloseToDestPos(CSVStory.Item kItem)
	{
		if (Singleton<GameGlobalData>.Instance().GetPlayerLocation().m_eType != ELocationType.LT_CityScene)
		{
			return false;
		}
		
		if (kItem == null || kItem.nNextNPCID == 0)
		{
			return true;
		}

		CSVNPC.Item npcItem = CSVNPC.Instance().GetItem(kItem.nNextNPCID);
		Vector3 curPos = Vector3.zero;
		float curDis = 0;

		if (CityHelper.HasInitializedNpc () && CityHelper.GetNpcPosition (npcItem.id, ref curPos))
		{
			curDis = CityHelper.GetHorizontalDistance (Singleton<GameGlobalData> .Instance ().GetPlayerPos (), curPos);

			if (curDis < CityHelper.m_fValidNpcInteractDistance)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Checks run in order: game scene, row exists, m_bCheckDialog, then the trigger type. Battle
	/// triggers also need the battle scene, a matching level id and the matching battle dialog
	/// state. Friend-duel wins share the win branch, and any result other than a win counts for the
	/// fail branch.
	/// </summary>
	public bool GetDialogShow()
	{
		int iCurScene = (int)(Game.Instance().GetCurScene());
		if(!Singleton<SYSSceneHelp>.Instance().IsInGameScene(iCurScene))
			return false;

	    int taskId = GetCurrentTaskIndex();
		// get new story by taskId.
		CSVStory.Item csvStoryItem = CSVStory.Instance().GetItem(taskId);
		if (csvStoryItem == null)
		{
			return false;
		}

		bool bHasUnfinishedStory = false;
		if (!m_bCheckDialog)
		{
			return false;
		}

		if (csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_AUTO)		// auto
		{
			bHasUnfinishedStory = true;
		}
		else if (csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_SCENE)	// scene
		{
			if (Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_BUZHEN) &&
				csvStoryItem.nLocation == Singleton<GameGlobalData>.Instance().GetSelectedLevel())
			{
				bHasUnfinishedStory = true;
			}
		}
		else if (csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_NPC)	// npc
		{
			if (isCloseToDestPos(csvStoryItem) &&
			    Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_MAIN) &&
			    !Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_CONVERSATION))
			{
				bHasUnfinishedStory = true;
			}
		}
		else if (csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_BATTLE_BEGIN && 
		         Singleton<SYSBattleSystem>.Instance().GetCurBattleDialogState() == SYSBattleSystem.BATTLE_CONVERSATION.BC_BATTLE_START_CONVERSATION &&
		         Singleton<GameGlobalData>.Instance().GetPlayerLocation().m_eType == ELocationType.LT_BattleScene &&
		         Singleton<SYSBattleSystem>.Instance().GetCurLevelID() == csvStoryItem.nLocation)
		{
			bHasUnfinishedStory = true;
		}
		else if ((csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_BATTLE_END_WIN || csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_FRIENDDUEL_END_WIN) &&
		         Singleton<SYSBattleSystem>.Instance().GetCurBattleDialogState() == SYSBattleSystem.BATTLE_CONVERSATION.BC_BATTLE_END_CONVERSATION &&
		         (int)Game.Instance().GetBattlefield().GetBattleResult() == (int)eBattleEndType.BET_Win &&
		         Singleton<GameGlobalData>.Instance().GetPlayerLocation().m_eType == ELocationType.LT_BattleScene &&
		         Singleton<SYSBattleSystem>.Instance().GetCurLevelID() == csvStoryItem.nLocation)
		{
			bHasUnfinishedStory = true;
		}
		else if (csvStoryItem.nTrigerType == (int)eTrigerType.TRIGER_BATTLE_END_FAIL &&
		         Singleton<SYSBattleSystem>.Instance().GetCurBattleDialogState() == SYSBattleSystem.BATTLE_CONVERSATION.BC_BATTLE_END_CONVERSATION &&
		         (int)Game.Instance().GetBattlefield().GetBattleResult() != (int)eBattleEndType.BET_Win &&
		         Singleton<GameGlobalData>.Instance().GetPlayerLocation().m_eType == ELocationType.LT_BattleScene &&
		         Singleton<SYSBattleSystem>.Instance().GetCurLevelID() == csvStoryItem.nLocation)
		{
			bHasUnfinishedStory = true;
		}

		return bHasUnfinishedStory;
	}

	/// <summary>
	/// Sets kNPC to null when the current index has no story row.
	/// </summary>
	public void GetNextNpcByTask(out CSVNPC.Item kNPC)
	{
		int nextTaskId = Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex();
		CSVStory.Item kStory = CSVStory.Instance().GetItem(nextTaskId);
		if(null == kStory)
		{
			kNPC = null;
			return;
		}
		
		kNPC = CSVNPC.Instance().GetItem(kStory.nNextNPCID);
	}

	/// <summary>
	/// For Thailand, the two listed English channels or any channel in the SelteNor range,
	/// finishing tasks 3, 19, 71, 108 or 124 fires SDK custom events 1 to 5 in that order.
	/// </summary>
	public void TaskFinished(int nFinished)
	{
		if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.Thailand 
		    || Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_English_GooglePlay
		    || Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_English
		    || (int)Singleton<SdkInterface>.Instance().Data.ChannelType >= (int)SdkSource.SelteNor_BEGIN 
		    && (int)Singleton<SdkInterface>.Instance().Data.ChannelType < (int)SdkSource.SelteNor_MIAX) 
		{
			if (nFinished == 3) 
			{
				Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkCustomEvent1);
            }
			else if (nFinished == 19) 
			{
				Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkCustomEvent2);
			} 
			else if (nFinished == 71) 
			{
				Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkCustomEvent3);
			} 
			else if (nFinished == 108) 
			{
				Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkCustomEvent4);
			} 
			else if (nFinished == 124) 
			{
				Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.SdkCustomEvent5);
			}
		}

		CSVStory.Item kItem = CSVStory.Instance ().GetItem (nFinished);
		// Broadcast before the index changes, so listeners get the index as it was when
		// TaskFinished was entered.
		MessageHelper.Broadcast(MessageName.MN_StoryIDChanged, GetCurrentTaskIndex());
		if (kItem != null && kItem.nSaveAnchor == 1)
		{
            // Example: finishing 42 at time 10.0 and again at 14.0 skips the second send; a repeat
            // at 17.0 is sent. Mathf.Abs also covers a send time later than now.
            if (m_nLastSendTask == nFinished && Mathf.Abs(m_fLastSendTime-Time.time) < m_fSendInterval)
            {
                return;
            }

            CSTaskFinished kMsg = new CSTaskFinished();
            // prototype is set to the literal 19 and storyid to the finished task.
            kMsg.prototype = 19;
			kMsg.storyid = nFinished;
			Game.Instance().GetNetMsgSender().Send(kMsg, protocol.game.ProtocolType.CS_TASK_FINISHED);
			m_bWaitingServer = true;
			MessageHelper.Broadcast<int>(MessageName.MN_StoryFinishMsgSend, nFinished);

            Debug.Log(" -> save task id = " + nFinished);
			Singleton<DebugOutput>.Instance().Log(" -> save task id = " + nFinished);

            // 任务发送频率问题临时解决 
            m_fLastSendTime = Time.time;
            m_nLastSendTask = nFinished;
		}
		else
		{	// because server does not record it. so add 1 manully.
			// A row with nSaveAnchor other than 1 advances the index locally, e.g. 42 becomes 43.
			m_nCurrentTaskIndex += 1;
			Singleton<DebugOutput>.Instance().Log(" -> m_nCurrentTaskIndex++ = " + m_nCurrentTaskIndex);
		}
	}

	/// <summary>
	/// True when this row's speaker is 1000 and the next row's speaker is not, i.e. the last row of
	/// a speaker-1000 run.
	/// </summary>
	public bool isLastXuZhangId(int taskId)
	{
		CSVStory.Item csvItem = CSVStory.Instance().GetItem(taskId);
		CSVStory.Item nextItem = CSVStory.Instance().GetItem(taskId + 1);
		
		// xuzhang not the same
		if (csvItem.nSpeaker == 1000 && nextItem.nSpeaker != 1000)
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// A missing row logs an error and returns false. True only for a speaker-1000 row that ends
	/// its run while the player's avatar id is still INVALID_CHARID.
	/// </summary>
	public bool firstStoryEnding(int taskId)
	{
		CSVStory.Item csvItem = CSVStory.Instance().GetItem(taskId);
		if (csvItem == null)
		{
			Debug.LogError("ID" + taskId + "in csvstory is none");
			return false;
		}
			
		// xuzhang
		if (csvItem.nSpeaker != 1000)
		{
			return false;
		}

		if (PlayerData.Instance().GetCharAvatarID() == SanguoDef.INVALID_CHARID && isLastXuZhangId(taskId))
		{
			return true;
		}

		return false;
	}
	public int GetTaskEnd()
	{
		return m_nTaskEnd;
	}
	
	public bool GetWaitingState ()
	{
		return m_bWaitingServer;
	}
}
