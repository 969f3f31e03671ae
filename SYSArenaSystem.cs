/*
 * Handles arena events and broadcasts for the client. Init hooks handlers into the event
 * dispatcher and the broadcast system. Those handlers either post a notice at once or set flags
 * and lists that other code reads later. Level-up events set m_bShowFX, m_iShowLevelUp and
 * m_bShowOutLineFX, and broadcasts are formatted into m_iArenaNoticeList, which
 * PopOneBroadcastText drains oldest first. Update opens the arena screen once m_bShowUIArena is
 * set and the main UI is open, while battle records and the season number are read from PlayerData
 * on demand.
 */
using System.Collections.Generic;
using UnityEngine;
using sanguoprotocol;
using System;

public class SYSArenaSystem : Singleton<SYSArenaSystem>
{
    /// <summary>
    /// Request flag that Update consumes; it stays set until UI_MAIN is open, so a request made
    /// during another screen is not lost.
    /// </summary>
    public  bool m_bShowUIArena = false;
    public  bool m_bShowUIArenaInfo;
    /// <summary>
    /// Arena level reached by the last valid level-up event, or 0 before any; nothing in this class
    /// resets it.
    /// </summary>
    public  int m_iShowLevelUp = 0;
    public  bool m_bShowFX = false;
    public  bool m_bShowOutLineFX = false;
    public  List<ArenaBattleRecordData> m_iArenaInfoList = new List<ArenaBattleRecordData>();
    /// <summary>
    /// Formatted broadcast texts in arrival order, appended by OnBroadcastArenaInfo and removed
    /// from the front by PopOneBroadcastText.
    /// </summary>
    public  List<string> m_iArenaNoticeList = new List<string>();

    /// <summary>
    /// Must run before any arena event or broadcast can reach this class; all four broadcast types
    /// share one parser, which tells them apart by id.
    /// </summary>
    public  void Init()
    {
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventID.GameEventID_ArenaChance, OnEventArenChance);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventID.GameEventID_ArenaGift, OnEventArenGift);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventID.GameEventId_ArenaLevelChange, OnEventLevelUp);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventID.GameEventID_ArenaInfo, OnEventArenaInfo);

        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)BroadcastType.BT_ArenaWinCount, OnBroadcastArenaInfo);
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)BroadcastType.BT_ArenaLose, OnBroadcastArenaInfo);
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)BroadcastType.BT_ArenaLevelChange, OnBroadcastArenaInfo);
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)BroadcastType.BT_ArenaLevelTop, OnBroadcastArenaInfo);
    }

    public void OnArenaAesstUpdate()
    {
    }

    public void OnArenaBattleInfoUpdate()
    {
    }

    public void OnArenaTotalRankUpdate()
    {
    }
    public void  Update()
    {
        // Clearing the flag after ShowUI makes each request open the arena screen once, and
        // m_bShowUIArenaInfo is set just before it.
        if (m_bShowUIArena && Singleton<UIManager>.Instance().IsUIOpen(FULLSCREENUI.UI_MAIN))
        {
            m_bShowUIArenaInfo = true;
            Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_ARENA);
            m_bShowUIArena = false;
        }
    }

    private void  OnEventArenChance()
    {
        GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if (kEvent.intparam.Count < 1)
        {
            return;
        }

        // A value of 1 picks ArenaCantBuyMaxChance; any other value picks ArenaCantBuyChance.
        int nType = kEvent.intparam[0];
        if (nType == 1)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.ArenaCantBuyMaxChance);
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.ArenaCantBuyChance);
        }
    }

    private void OnEventArenGift()
    {
        SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.ArenaCantGetGift);
    }

    private void OnEventLevelUp()
    {        
        GameEvent kEvent = PlayerData.Instance().GetGameEvent();
		if (kEvent.intparam.Count < 1)
        {
            return;
        }

        int nNewLevel = kEvent.intparam[0];
        CSVArenaLevel.Item kNewItem = CSVArenaLevel.Instance().GetItem(nNewLevel);
        if (kNewItem == null)
        {
            return;
        }

        // Both the new level and the one below must exist in CSVArenaLevel, or nothing is flagged;
        // for example, event level 5 compares rows 5 and 4.
        int nOldLevel = nNewLevel - 1;
        CSVArenaLevel.Item kOldItem = CSVArenaLevel.Instance().GetItem(nOldLevel);
        if (kOldItem == null)
        {
            return;
        }

        m_bShowFX = true;
        m_iShowLevelUp = nNewLevel;
        // The outline effect is flagged only when the level crosses into a different nType; these
        // flags are only ever set here, never cleared.
        if (kOldItem.nType != kNewItem.nType)
        {
            m_bShowOutLineFX = true;
        }
    }

    private void  OnEventArenaInfo()
    {
    }

    public void  OnArenaBattleRecord()
    {
        ArenaBattleRecordInfo kInfo = PlayerData.Instance().GetDataObject<ArenaBattleRecordInfo>(DataTypeIndex.DTI_ArenaBattleRecord);
        if (null == kInfo)
        {
            return;
        }
        if (null == kInfo.kBattleInfo)
        {
            return;
        }
        // Clearing happens only after both null checks pass, so missing record data leaves the
        // previous list in place.
        m_iArenaInfoList.Clear();
        for (int i = 0; i < kInfo.kBattleInfo.Count; ++i)
        {
            if(null == kInfo.kBattleInfo[i])
            {
                continue;
            }
            int id = kInfo.kBattleInfo[i].iID;
            // Entries with a null value or a non-positive iID are skipped, so the list may be
            // shorter than kBattleInfo.
            if (id > 0)
            {
                ArenaBattleRecordData data = new ArenaBattleRecordData();
                data.m_iID = kInfo.kBattleInfo[i].iID;
                data.m_iRankIndex = kInfo.kBattleInfo[i].iRankIndex;
                data.m_iPoint = kInfo.kBattleInfo[i].iPoint;
                data.m_iTargetPID = kInfo.kBattleInfo[i].iTargetPID;
                data.m_iCardSoul = kInfo.kBattleInfo[i].iCardSoul;
                data.m_iTicket = kInfo.kBattleInfo[i].iTicket;
                data.m_iStone1 = kInfo.kBattleInfo[i].iStone1;
                data.m_iStone2 = kInfo.kBattleInfo[i].iStone2;
                data.m_iStone3 = kInfo.kBattleInfo[i].iStone3;
                data.m_iStone4 = kInfo.kBattleInfo[i].iStone4;
                data.m_strTargetName = kInfo.kBattleInfo[i].strName;
               
                m_iArenaInfoList.Add(data);
            }
        }
    }

    public bool OnBroadcastArenaInfo(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = null;
        // Needs at least one int and exactly one string, the player name; otherwise nothing is
        // queued.
        if (intParam.Count < 1)
        {
            return false;
        }

        if (strParam.Count != 1)
        {
            return false;
        }

        string strName = strParam[0];
        int nValue = intParam[0];
        string strBroadcastText = string.Empty;
        if (nBroadcastID == (int)BroadcastType.BT_ArenaWinCount)
        {
            strBroadcastText = string.Format(ConstString.ArenaStreakWin, strName, nValue.ToString());

        }
        else if (nBroadcastID == (int)BroadcastType.BT_ArenaLose)
        {
            strBroadcastText = string.Format(ConstString.ArenaTotalWin, strName, nValue.ToString());
        }
        else if (nBroadcastID == (int)BroadcastType.BT_ArenaLevelChange)
        {
            // For level changes, nValue is a CSVArenaLevel key and the message shows that row's
            // strName; an unknown level queues nothing.
            CSVArenaLevel.Item kItem = CSVArenaLevel.Instance().GetItem(nValue);
            if (null == kItem)
            {
                return false;
            }

            strBroadcastText = string.Format(ConstString.ArenaBattleLevelUp, strName, kItem.strName);
            
        }
        else if (nBroadcastID == (int)BroadcastType.BT_ArenaLevelTop)
        {
            strBroadcastText = string.Format(ConstString.ArenaTotalLevelUp, strName, nValue.ToString());
        }

		// Unknown broadcast ids leave the text empty, so nothing is queued for them.
		if(strBroadcastText != string.Empty)
			m_iArenaNoticeList.Add(strBroadcastText);

        // Returns false on every path with strOutput null; the text reaches the UI only through
        // m_iArenaNoticeList.
        return false;
    }

    /// <summary>
    /// Returns false with strText empty when the queue is empty; otherwise it removes and returns
    /// the oldest text.
    /// </summary>
    public bool PopOneBroadcastText(ref string strText)
    {
        strText = string.Empty;
        if(m_iArenaNoticeList.Count == 0)
            return false;

        strText = m_iArenaNoticeList[0];
		m_iArenaNoticeList.RemoveAt(0);

        return true;
    }

    public int GetSeasonNum()
    {
        // Returns 0 when ArenaAesst data is not available from PlayerData.
        ArenaAesst kInfo = PlayerData.Instance().GetDataObject<ArenaAesst>(DataTypeIndex.DTI_ArenaAesst);
        if (null == kInfo)
        {
            return 0;
        }
        return kInfo.iCurSeasonID;
    }
    
}
