/*
 * Handles the player's resource-production units on the client: it turns harvest and plunder
 * events into display messages and answers rate, capacity and upgrade-cost queries. Init loads a
 * per-level rate table from config row 0 and registers the event handlers and broadcast text
 * parsers. Each handler appends a text to m_ResMsgList and bumps m_nResMsgDirtyflag for views to
 * poll. The query methods read the unit array that PlayerData holds for the resource data. Levels
 * from 1 to ms_nMaxLevel map to rate-table entries, and the summed rate of valid units selects a
 * total level from CSVResProUnitLevelInfo.
 */
using System.Collections.Generic;
using sanguoprotocol;

//资源产出统一管理
public class SysResProduce : Singleton<SysResProduce>
{
    /// <summary>
    /// Count of unit slots checked by GetResProduceRate and IsEventHandler. It is static and not
    /// const, so it can be changed at run time.
    /// </summary>
    public static int ms_nMaxUnit = 6;
    public const int ms_nMaxLevel = 10;
    /// <summary>
    /// Incremented once for each message appended to m_ResMsgList, so viewers can tell new entries
    /// from old ones.
    /// </summary>
    public int m_nResMsgDirtyflag = 0;    
    public List<string> m_ResMsgList = new List<string>();

    /// <summary>
    /// Index 0 holds the rate for level 1. The table stays all zero if config row 0 is missing.
    /// </summary>
    private int[] m_iResProduceRate = new int[ms_nMaxLevel];

    /// <summary>
    /// The delegates are kept so that Exit unregisters the same instances that Init registered.
    /// </summary>
    public MessageDispatcher.GameEventFunc m_FuncHarvest = null;
    public MessageDispatcher.GameEventFunc m_FuncPlunder = null;
    public MessageDispatcher.GameEventFunc m_FuncBePlunder = null;

    public void Init()
    {
        m_FuncHarvest = new MessageDispatcher.GameEventFunc(OnEventHarvestRes);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventDef.GameEventTyp_ResProduceHarvest, m_FuncHarvest);
        m_FuncPlunder = new MessageDispatcher.GameEventFunc(OnPlunderHarvestRes);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventDef.GameEventTyp_ResProducePlunder, m_FuncPlunder);
        m_FuncBePlunder = new MessageDispatcher.GameEventFunc(OnBePlunderHarvestRes);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventDef.GameEventTyp_ResProduceBePlunder, m_FuncBePlunder);

        CSVResProductConfig.Item cfgItem = CSVResProductConfig.Instance().GetItem(0);
        // Returning here skips both the rate-table fill and the broadcast parser registration,
        // although the three event handlers are already registered.
        if (null == cfgItem)
        {
            return;
        }
        m_iResProduceRate[0] = cfgItem.fResRate1;
        m_iResProduceRate[1] = cfgItem.fResRate2;
        m_iResProduceRate[2] = cfgItem.fResRate3;
        m_iResProduceRate[3] = cfgItem.fResRate4;
        m_iResProduceRate[4] = cfgItem.fResRate5;
        m_iResProduceRate[5] = cfgItem.fResRate6;
        m_iResProduceRate[6] = cfgItem.fResRate7;
        m_iResProduceRate[7] = cfgItem.fResRate8;
        m_iResProduceRate[8] = cfgItem.fResRate9;
        m_iResProduceRate[9] = cfgItem.fResRate10;

        //广播
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)EBroadcastID.BB_OpenRes, new SYSBroadcastSystem.BroadcastParseFunc(OnBroadcastOpen));
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)EBroadcastID.BB_ResLevelUp, new SYSBroadcastSystem.BroadcastParseFunc(OnBroadcastLeveUp));
        Singleton<SYSBroadcastSystem>.Instance().RegisterParseFunc((int)EBroadcastID.BB_ResPlunderWin, new SYSBroadcastSystem.BroadcastParseFunc(OnBroadcastPlunderWin));
    }

    public void Exit()
    {
        MessageDispatcher.Instance().UnRegeditEventFunc((int)GameEventDef.GameEventTyp_ResProduceHarvest, m_FuncHarvest);
        m_FuncHarvest = null;
        MessageDispatcher.Instance().UnRegeditEventFunc((int)GameEventDef.GameEventTyp_ResProducePlunder, m_FuncPlunder);
        m_FuncPlunder = null;
        MessageDispatcher.Instance().UnRegeditEventFunc((int)GameEventDef.GameEventTyp_ResProduceBePlunder, m_FuncBePlunder);
        m_FuncBePlunder = null;
    }

    private void OnEventHarvestRes()
    {
        // intparam holds the unit index, the original amount, the change and the event type in
        // that order, and all four are required.
        GameEvent kCreateResourceEvent = PlayerData.Instance().GetGameEvent();        
        string strShowText = string.Empty;
        int iUnitIndex = kCreateResourceEvent.intparam[0];
        int iOriginRes = kCreateResourceEvent.intparam[1];
        int iChangedRes = kCreateResourceEvent.intparam[2];
        int iEventType = kCreateResourceEvent.intparam[3];
        // Config unit ids are one-based, so unit index 0 reads item 1.
        CSVResProductUnit.Item cfgItem = CSVResProductUnit.Instance().GetItem(iUnitIndex + 1);
        if(null == cfgItem)
        {
            return;
        }
        strShowText = cfgItem.strName + ConstString.GetCardSoul + iOriginRes.ToString() + ",";
        if (iChangedRes > 0)//增加事件中途武将的增加值
        {
            string strResTypeText = string.Empty;   //收集类型(增加or奖励)
            // Types 2 and 4 label a gain. Any other type with a positive change adds the number
            // with no label.
            if (iEventType == 2)
            {
                strResTypeText = ConstString.CardSoulIncrease;
            }
            else if (iEventType == 4)
            {
                strResTypeText = ConstString.RewardCardSoul;
            }
                strShowText += strResTypeText + iChangedRes.ToString();
        }
        else if (iChangedRes < 0)   //减少事件中途武将的损失值
        {
            // The loss is turned into a positive amount before it is formatted, so the broadcast
            // below also receives the magnitude. For example, -30 becomes 30.
            iChangedRes *= -1;
            string strResTypeText = string.Empty;   //收集类型(减少or洗劫or掠夺)
            if (iEventType == 1)
            {
                strResTypeText = ConstString.DisasterCardSoulLoss;
            }
            else if (iEventType == 3)
            {
                strResTypeText = ConstString.RiotCardSoulLoss;
            }
            strShowText += strResTypeText + iChangedRes.ToString();
        }
        else //没有发生中间事件，(平安结束)
        {
            // With no change, the whole text built so far is placed into TextFormat, and no change
            // amount is added.
            strShowText = string.Format(ConstString.TextFormat, strShowText);
        }
        m_ResMsgList.Add(strShowText);
        ++m_nResMsgDirtyflag;

        // Listeners receive the unit index, original amount, the change amount after any sign
        // flip, and the event type.
        MessageHelper.Broadcast<int, int, int, int>(MessageName.MN_HandlerEventHarvestRes, iUnitIndex, iOriginRes, iChangedRes, iEventType);

        OSSLog.Fengdi.Havest(iOriginRes);
    }

    private void OnPlunderHarvestRes()
    {
        GameEvent kCreateResourceEvent = PlayerData.Instance().GetGameEvent();
        int iChangedRes = kCreateResourceEvent.intparam[0];
        string strName = kCreateResourceEvent.strparam[0];
        string strShowText = string.Empty;
        // intparam[0] is the amount and strparam[0] is the other player's name. Both are required.
        strShowText = string.Format(ConstString.PlunderSuccess,strName, iChangedRes);
        m_ResMsgList.Add(strShowText);
        ++m_nResMsgDirtyflag;
    }

    private void OnBePlunderHarvestRes()
    {
        GameEvent kCreateResourceEvent = PlayerData.Instance().GetGameEvent();
        int iChangedRes = kCreateResourceEvent.intparam[0];
        string strName = kCreateResourceEvent.strparam[0];
        string strShowText = string.Empty;
        strShowText = string.Format(ConstString.BePlunder, strName, iChangedRes);
        m_ResMsgList.Add(strShowText);
        ++m_nResMsgDirtyflag;
    }

    //当前是否可收集资源
    public bool IsHaveCanHarvestRes()
    {
        // Returns false when no resource data is loaded yet.
        SCResourceProduceAsset kRPA = PlayerData.Instance().GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if (null == kRPA)
        {
            return false;
        }
		
        foreach (UIResProduce.EUnitIndex unitIndex in System.Enum.GetValues(typeof(UIResProduce.EUnitIndex)))
        {
            // Enum values are one-based and arrUnit is zero-based, so enum value 1 reads
            // arrUnit[0].
            int index = (int)unitIndex - 1;
            if (kRPA.arrUnit[index].bValid == 0)
                continue;
            
            int iUnitTimeSpan = Singleton<UT_TimeSystem>.Instance().GetServerTimeSpan((ulong)kRPA.arrUnit[index].harvesttime);
            // Integer division truncates. The check needs at least 6 whole minutes, so 359 seconds
            // is not enough and 360 seconds is.
            int iUnitRateTimeSpanMinute = iUnitTimeSpan / 60;//转换成分钟
            //判断时间戳
            if (iUnitRateTimeSpanMinute > 5)
            {
                return true;
            }            
        }
        return false;
    }

    //等级对应产出(加成前)
    public int GetResProduceRate(int iIndex,bool bTotal)
    {
        SCResourceProduceAsset kRPA = PlayerData.Instance().GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if (null == kRPA)
        {
            return 0;
        }

        // The total sums every valid unit listed in the enum. The single-unit path indexes arrUnit
        // directly with iIndex, which is zero-based.
        if (bTotal)
        {
            int nRate = 0;
            foreach (UIResProduce.EUnitIndex unitIndex in System.Enum.GetValues(typeof(UIResProduce.EUnitIndex)))
            {
                int index = (int)unitIndex - 1;
                if (kRPA.arrUnit[index].bValid == 0)
                    continue;
                // For example, valid units at levels 2 and 3 give m_iResProduceRate[1] +
                // m_iResProduceRate[2].
                nRate += GetLevelResProduceRate(kRPA.arrUnit[index].iLevel);
            }
            return nRate;
        }
        else
        {
            if (iIndex < 0 || iIndex >= ms_nMaxUnit)
            {
                return 0;
            }
            if (kRPA.arrUnit[iIndex].bValid == 0)
            {
                return 0;
            }
            return GetLevelResProduceRate(kRPA.arrUnit[iIndex].iLevel);
        }
    }

    public int GetLevelResProduceRate(int iLevel)
    {
        // Level 0, negative levels and levels above 10 give 0. Otherwise level 3 reads
        // m_iResProduceRate[2].
        if (iLevel <= 0 || iLevel > ms_nMaxLevel)
        {
            return 0;
        }
        return m_iResProduceRate[iLevel - 1];
    }

    //当前设施升级所需资源信息
    public bool GetUnitUpgradePayInfo(int iUnitID, int iLevel, out int nPayMode, out int nMoney, out int nCardSoul)
    {
        CSVResProductUnit.Item cfgItem = CSVResProductUnit.Instance().GetItem(iUnitID);
        if (null == cfgItem)
        {
            nPayMode = 0;
            nMoney = 0;
            nCardSoul = 0;
            return false;
        }

        // Each level from 1 to 10 reads that level's pay-mode, money and card-soul columns. Any
        // other level falls through to zeros and false.
        switch (iLevel)
        {
            case 1:
                {
                    nPayMode = cfgItem.nPayMode1;
                    nMoney = cfgItem.nMoney1;
                    nCardSoul = cfgItem.nCardSoul1;
                    return true;
                }
            case 2:
                {
                    nPayMode = cfgItem.nPayMode2;
                    nMoney = cfgItem.nMoney2;
                    nCardSoul = cfgItem.nCardSoul2;
                    return true;
                }
            case 3:
                {
                    nPayMode = cfgItem.nPayMode3;
                    nMoney = cfgItem.nMoney3;
                    nCardSoul = cfgItem.nCardSoul3;
                    return true;
                }
            case 4:
                {
                    nPayMode = cfgItem.nPayMode4;
                    nMoney = cfgItem.nMoney4;
                    nCardSoul = cfgItem.nCardSoul4;
                    return true;
                }
            case 5:
                {
                    nPayMode = cfgItem.nPayMode5;
                    nMoney = cfgItem.nMoney5;
                    nCardSoul = cfgItem.nCardSoul5;
                    return true;
                }
            case 6:
                {
                    nPayMode = cfgItem.nPayMode6;
                    nMoney = cfgItem.nMoney6;
                    nCardSoul = cfgItem.nCardSoul6;
                    return true;
                }
            case 7:
                {
                    nPayMode = cfgItem.nPayMode7;
                    nMoney = cfgItem.nMoney7;
                    nCardSoul = cfgItem.nCardSoul7;
                    return true;
                }
            case 8:
                {
                    nPayMode = cfgItem.nPayMode8;
                    nMoney = cfgItem.nMoney8;
                    nCardSoul = cfgItem.nCardSoul8;
                    return true;
                }
            case 9:
                {
                    nPayMode = cfgItem.nPayMode9;
                    nMoney = cfgItem.nMoney9;
                    nCardSoul = cfgItem.nCardSoul9;
                    return true;
                }
            case 10:
                {
                    nPayMode = cfgItem.nPayMode10;
                    nMoney = cfgItem.nMoney10;
                    nCardSoul = cfgItem.nCardSoul10;
                    return true;
                }
        }
        nPayMode = 0;
        nMoney = 0;
        nCardSoul = 0;
        return false;

    }

    //是否触发事件
    public bool IsEventHandler(int iUnitIndex)
    {
        SCResourceProduceAsset kRPA = PlayerData.Instance().GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if (null == kRPA)
        {
            return false;
        }
        // This range comes from the received array length, not ms_nMaxUnit, so the no-argument
        // overload can safely probe indices the data lacks.
        if (iUnitIndex < 0 || iUnitIndex >= kRPA.arrUnit.Count)
        {
            return false;
        }
        SCResourceProduceAsset.ResUnit unit = kRPA.arrUnit[iUnitIndex];
        if (unit.bValid == 0)
        {
            return false;
        }

        int iTimeSpan = Singleton<UT_TimeSystem>.Instance().GetServerTimeSpan((ulong)unit.harvesttime);
        int iRate = Singleton<SysResProduce>.Instance().GetResProduceRate(iUnitIndex,false);
        // The rate is per minute, so elapsed seconds are scaled by 60 and the unit's stored
        // leftover is added. For example, rate 10 over 3600 seconds with leftRes 0 gives 600.
        double nRes = iRate * iTimeSpan / 60 + unit.leftRes;
        //判断可收集容量
        if (nRes >= iRate * 60 * 8)
        {
            return true;                //容量已满，表示需要收集，会触发事件
        }
        else
        {
            // Below capacity, the unit counts only when the server's event flag is positive.
            if (kRPA.arrUnit[iUnitIndex].iEventFlag > 0)
            {
                return true;
            }
        }
        return false;
    }

    //是否有触发的事件
    public bool IsEventHandler()
    {
        // Stops at the first unit that reports true.
        for (int i = 0; i < ms_nMaxUnit; i++)
        {
            if (IsEventHandler(i))
            {
                return true;
            }
        }
        return false;
    }

    //武将属性说明
    public string GetWarriorLevelText(int iValue)
    {
        // The threshold row comes from the total production level, so the same value can rank
        // differently as units level up.
        int iUnitLevel = GetResTotalLevel();
        CSVResProUnitLevelInfo.Item cfgItem = CSVResProUnitLevelInfo.Instance().GetItem(iUnitLevel);
        if (null == cfgItem)
        {
            return string.Empty;
        }
        // The bands are: below Qualified is Poor, below Good is Medium, below Perfect is Good, and
        // anything else is Excellent. The two lower bands use WarriorTextFormat1 and the two upper
        // bands use WarriorTextFormat2.
        if (iValue < cfgItem.nAttributeValueQualified)
        {
            return string.Format(ConstString.WarriorTextFormat1, ConstString.Poor);
        }
        else if (iValue < cfgItem.nAttributeValueGood)
        {
            return string.Format(ConstString.WarriorTextFormat1, ConstString.Medium);
        }
        else if (iValue < cfgItem.nAttributeValuePerfect)
        {
            return string.Format(ConstString.WarriorTextFormat2, ConstString.Good);
        }
        else
        {
            return string.Format(ConstString.WarriorTextFormat2, ConstString.Excellent);
        }
    }

    public string GetWarriorNumText(int iValue)
    {
        int iUnitLevel = GetResTotalLevel();
        CSVResProUnitLevelInfo.Item cfgItem = CSVResProUnitLevelInfo.Instance().GetItem(iUnitLevel);
        if (null == cfgItem)
        {
            return string.Empty;
        }
        // Uses the same bands as GetWarriorLevelText, but shows the raw number, so only the choice
        // of format changes.
        if (iValue < cfgItem.nAttributeValueQualified)
        {
            return string.Format(ConstString.WarriorTextFormat1, iValue.ToString());
        }
        else if (iValue < cfgItem.nAttributeValueGood)
        {
            return string.Format(ConstString.WarriorTextFormat1, iValue.ToString());
        }
        else if (iValue < cfgItem.nAttributeValuePerfect)
        {
            return string.Format(ConstString.WarriorTextFormat2, iValue.ToString());
        }
        else
        {
            return string.Format(ConstString.WarriorTextFormat2, iValue.ToString());
        }
    }

    //总产出等级
    public int GetResTotalLevel()
    {
        // Passing -1 with bTotal true ignores the index and sums all valid units.
        int iTotalRate = Singleton<SysResProduce>.Instance().GetResProduceRate(-1, true);
        int iTotalLevel = 1;//默认最小等级
        //读取配置,最多99级
        for (int i = 1; i < 100; ++i)
        {
            CSVResProUnitLevelInfo.Item cfgItem = CSVResProUnitLevelInfo.Instance().GetItem(i);
            if (null == cfgItem)
            {
                break;
            }
            // Keeps the highest consecutive level whose required rate is met. For example,
            // requirements 0, 50 and 120 with a total of 80 give level 2. A missing row or an
            // unmet requirement ends the search.
            if (iTotalRate >= cfgItem.nNeedResProduceRate)
            {
                iTotalLevel = i;
            }
            else
            {
                break;
            }
        }
        return iTotalLevel;
    }

    //广播处理
    public bool OnBroadcastOpen(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = null;

        // A false return leaves strOutput null so that the caller can tell it was not handled.
        if (nBroadcastID != (int)EBroadcastID.BB_OpenRes)
        {
            return false;
        }

        // Requires exactly one string parameter, the name placed into the format.
        if (strParam.Count != 1)
        {
            return false;
        }

        string strName = strParam[0];
        string strTextFormat = UTF8String.BroadcastFormatter(EBroadcastType.EB_ResProduct_Open);
        strOutput = string.Format(strTextFormat, strName);
        return true;
    }

    public bool OnBroadcastLeveUp(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = null;

        if (nBroadcastID != (int)EBroadcastID.BB_ResLevelUp)
        {
            return false;
        }

        if (strParam.Count != 1)
        {
            return false;
        }

        // Requires exactly one name and at least one integer. Only intParam[0] is used, and extra
        // integers are ignored.
        if (intParam.Count < 1)
        {
            return false;
        }

        string strName = strParam[0];
        int nValue = intParam[0];

        string strTextFormat = UTF8String.BroadcastFormatter(EBroadcastType.EB_ResProduct_LevelUp);

        strOutput = string.Format(strTextFormat, strName, nValue);
        return true;
    }

    public bool OnBroadcastPlunderWin(int nBroadcastID, List<string> strParam, List<int> intParam, out string strOutput)
    {
        strOutput = null;

        // Checks the parameters the same way as the level-up parser, but uses the plunder-win
        // format.
        if ((int)EBroadcastID.BB_ResPlunderWin != nBroadcastID)
        {
            return false;
        }

        if (strParam.Count != 1)
        {
            return false;
        }

        if (intParam.Count < 1)
        {
            return false;
        }

        string strName = strParam[0];
        int nValue = intParam[0];

        string strTextFormat = UTF8String.BroadcastFormatter(EBroadcastType.EB_ResProduct_Plunder_Win);

        strOutput = string.Format(strTextFormat, strName, nValue);
        return true;
    }
}
