using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;

/// <summary>
/// The player's information the screens show: the assets of the last asset message, the combat
/// power (zhanli) level and its title, which systems are open, resource names and pictures, the
/// notices waiting to be shown, the client logs and the scene to go back to.
/// </summary>
public class SYSInfoSystem : Singleton<SYSInfoSystem>
{
    public bool bFirstLogin = true;
    public bool bFistTimeGetCharInfo = false;
    // The zhanli level of the last asset message, and the level before it while the title bar has
    // not shown the change yet.
    public int m_iNewZhanliLevel = 0;
    public int m_iUnsureZhanliLevel = 0;
    public string m_strTitleName = string.Empty;
    public string m_strClinetVersion = string.Empty;
    public string m_strServerCsvVersion = string.Empty;
    public string m_strServerVersion = string.Empty;

    public List<string> m_kUIMessageNotices = new List<string>();
    private Dictionary<EClientLogType, string> m_kClientLogs = new Dictionary<EClientLogType, string>();
    private ELevel m_eLastScene = ELevel.LVL_Start;

    private SCDataMyAssets GetAssets()
    {
        return PlayerData.Instance().GetDataObject<SCDataMyAssets>(DataTypeIndex.DTI_Base_Assets);
    }

    /// <summary>
    /// Registered in PlayerData for the asset message: keeps the zhanli level and its title.
    /// </summary>
    public void OnMyAssetDataUpdate()
    {
        int iLevel = GetZhanliLevel();
        if (iLevel != m_iNewZhanliLevel)
        {
            m_iUnsureZhanliLevel = m_iNewZhanliLevel;
            m_iNewZhanliLevel = iLevel;
        }
        m_strTitleName = GetZhanliLevelTitle(iLevel);
    }

    public int GetMoney() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nMoney; }
    public int GetGoldCoin() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nGoldCoin; }
    public int GetSilverCoin() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nSilverCoin; }
    public int GetGoldKey() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nGoldKey; }
    public int GetSilverKey() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nSilverKey; }
    public int GetBlood() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nBlood; }
    public int GetCardSoul() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nCardSoul; }
    public int GetJade() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nJade; }
    public int GetMilitaryOrder() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nMilitaryOrder; }
    public int GetSmritiReel() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nSmritiReel; }
    public int GetGodLotteryValue() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nGodLottery; }
    public int GetFreeLotteryCount() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nFreeLotteryCount; }
    public int GetLotteryStoneTicket() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nLotteryStoneTicket; }
    public int GetDialyLotteryStoneCount() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nDailyLotteryStoneCount; }
    public int GetMaxZhanli() { SCDataMyAssets k = GetAssets(); return k == null ? 0 : k.nMaxZhanli; }
    public bool GetFirstRecharge() { SCDataMyAssets k = GetAssets(); return k != null && k.bFirstRecharge != 0; }

    public int GetResourceNum(ERewardType eType)
    {
        return GetResourceNum(eType, 0);
    }

    public int GetResourceNum(ERewardType eType, int iSubType)
    {
        switch (eType)
        {
            case ERewardType.RT_Money:
                return GetMoney();
            case ERewardType.RT_GoldCoin:
                return GetGoldCoin();
            case ERewardType.RT_SilverCoin:
                return GetSilverCoin();
            case ERewardType.RT_CardSoul:
                return GetCardSoul();
            case ERewardType.RT_Junling:
                return GetMilitaryOrder();
            case ERewardType.RT_TechPower:
                SCDataMyAssets k = GetAssets();
                return k == null ? 0 : k.nTechPower;
            default:
                return 0;
        }
    }

    public string GetResourceName(ERewardType eType)
    {
        return GetResourceName(eType, 0);
    }

    public string GetResourceName(ERewardType eType, int iSubType)
    {
        switch (eType)
        {
            case ERewardType.RT_Money:
                return ConstString.RT_Money;
            case ERewardType.RT_GoldCoin:
                return ConstString.RT_GoldCoin;
            case ERewardType.RT_SilverCoin:
                return ConstString.RT_SilverCoin;
            case ERewardType.RT_CardSoul:
                return ConstString.RT_CardSoul;
            case ERewardType.RT_Junling:
                return ConstString.RT_Junling;
            case ERewardType.RT_TechPower:
                return ConstString.RT_TechPower;
            case ERewardType.RT_Card:
                return ConstString.RT_Card;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// The resource's picture; a card's is its own icon (iSubType is the card id).
    /// </summary>
    public string GetResourceTextureName(ERewardType eType, int iSubType)
    {
        return GetResourceTextureName(eType, iSubType, -1);
    }

    public string GetResourceTextureName(ERewardType eType, int iSubType, int iQuality)
    {
        if (eType == ERewardType.RT_Card && iSubType > 0)
        {
            return "Card/Icon/" + iSubType;
        }
        return "Common/Res/" + eType.ToString();
    }

    public string GetResourceTextureBorder(ERewardType eType)
    {
        return "Common/Res/" + eType.ToString() + "_Border";
    }

    public UIResIcon GetResIcon()
    {
        GameObject kObj = ResourceMgr.LoadUIResources("UI/UI_ResIcon_Prefab");
        if (kObj == null)
        {
            return null;
        }
        return kObj.GetComponent<UIResIcon>();
    }

    public string GetEquipmentNameByType(int iType)
    {
        switch (iType)
        {
            case 1:
                return ConstString.UI_WarEquipment_Type01;
            case 2:
                return ConstString.UI_WarEquipment_Type02;
            case 3:
                return ConstString.UI_WarEquipment_Type03;
            case 4:
                return ConstString.UI_WarEquipment_Type04;
            default:
                return string.Empty;
        }
    }

    public string GetHeadSprite(int iAvatarID)
    {
        return PlayerData.Instance().GetHeadSprite(iAvatarID);
    }

    public string GetCharBigTexName(int iCharType)
    {
        CSVCharList.Item kItem = CSVCharList.Instance().GetItem(iCharType);
        return kItem == null ? string.Empty : kItem.strIconDialog;
    }

    public string GetCharBigHeadTexName(int iCharType)
    {
        CSVCharList.Item kItem = CSVCharList.Instance().GetItem(iCharType);
        return kItem == null ? string.Empty : kItem.strIconCharCreate;
    }

    public string GetNum6SprString(int iNum)
    {
        return "num6_" + iNum;
    }

    public string GetNumSet02Atlas(int iNum)
    {
        return "NumSet02_" + iNum;
    }

    public string GetNumSet03Atlas(int iNum)
    {
        return "NumSet03_" + iNum;
    }

    /// <summary>
    /// The highest zhanli level whose limit the zhanli reaches; 0 below them all.
    /// </summary>
    public int GetZhanliLevel(int iZhanli)
    {
        int iLevel = 0;
        int iLimit = -1;
        foreach (CSVZhanliLevel.Item kItem in CSVZhanliLevel.Instance().m_kItems.Values)
        {
            if (iZhanli >= kItem.nZhanliLimit && kItem.nZhanliLimit > iLimit)
            {
                iLevel = kItem.id;
                iLimit = kItem.nZhanliLimit;
            }
        }
        return iLevel;
    }

    public int GetZhanliLevel()
    {
        return GetZhanliLevel(GetMaxZhanli());
    }

    public string GetZhanliLevelTitle(int iLevel)
    {
        string strTitle;
        if (CSVZhanliLevel.Instance().GetTitle(iLevel, out strTitle))
        {
            return strTitle;
        }
        return string.Empty;
    }

    public string GetZhanliTitle(int iZhanli)
    {
        return GetZhanliLevelTitle(GetZhanliLevel(iZhanli));
    }

    public string GetMyZhanliLevelTitle()
    {
        return GetZhanliLevelTitle(GetZhanliLevel());
    }

    /// <summary>
    /// The zhanli limits of the level the zhanli is in and of the next one; at the top level both
    /// are its limit.
    /// </summary>
    public void GetNextLevelZhanli(int iZhanli, ref int iMin, ref int iMax)
    {
        int iLevel = GetZhanliLevel(iZhanli);
        CSVZhanliLevel.Instance().GetZhanliLimit(iLevel, out iMin);
        if (!CSVZhanliLevel.Instance().GetZhanliLimit(iLevel + 1, out iMax))
        {
            iMax = iMin;
        }
    }

    /// <summary>
    /// A system is open when its CSVSystemLimit row is on and the player's zhanli and story task
    /// have reached the row's limits. A system without a row is open.
    /// </summary>
    public bool IsOpened(int iSystemID)
    {
        CSVSystemLimit.Item kItem = CSVSystemLimit.Instance().GetItem(iSystemID);
        if (kItem == null)
        {
            return true;
        }
        if (kItem.bOpen == 0)
        {
            return false;
        }
        if (GetMaxZhanli() < kItem.zhanliLimit)
        {
            return false;
        }
        return Singleton<SYSTaskSystem>.Instance().GetCurrentTaskIndex() >= kItem.taskLimit;
    }

    /// <summary>
    /// Queues a short notice for the screen.
    /// </summary>
    public void AddUIMessageNotice(string strNotice)
    {
        Debug.Log("notice: " + strNotice);
        m_kUIMessageNotices.Add(strNotice);
    }

    public void AddClientLog(EClientLogType eType, string strLog)
    {
        m_kClientLogs[eType] = strLog;
    }

    /// <summary>
    /// The address that reports a client log; empty where the channel has no log address.
    /// </summary>
    public string GetClientLogURL(EClientLogType eType)
    {
        string strUrl;
        if (!EngineHost.Settings.TryGetValue("log", out strUrl))
        {
            return string.Empty;
        }
        string strLog;
        m_kClientLogs.TryGetValue(eType, out strLog);
        return strUrl + "?type=" + (int)eType + "&uid=" + Game.Instance().m_iUID + "&log=" + strLog;
    }

    public void SetFirstLogin(bool bFirst)
    {
        bFirstLogin = bFirst;
    }

    public ELevel GetLastScene()
    {
        return m_eLastScene;
    }

    public void SetLastScene(ELevel eScene)
    {
        m_eLastScene = eScene;
    }
}
