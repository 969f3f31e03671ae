/*
 * Defines client-side activities built from CSVActivity rows: a base that stores the id, type,
 * open flag and a combat-power limit, plus three subclasses. The first-recharge activity closes
 * once the recharge flag is set, and opens the shop on join. The lottery-stone activity loads six
 * cost tiers from configuration and checks tickets, money and the daily count before sending a
 * CS_ACTIVITY_EVENT request; it then parses the server reply and broadcasts the result. The
 * rich-card activity sends an enter request on join and stores the level, luck and ratio that
 * later server events carry.
 */
using System;
using System.Collections.Generic;
using sanguoprotocol;

public class SYSAcivityBase
{
    //活动ID
    public int m_iAcivityID;
    
    //开启状态
    private bool m_bOpen;

    //活动类型
    public int m_iAcivityType;

    //战斗力限制
    private int m_iZhanliLimit;
    public SYSAcivityBase()
    { 
    
    }
    /// <summary>
    /// The parameterless form sets nothing; only the CSVActivity overload fills the id, type and
    /// limit.
    /// </summary>
    public bool Init()
    {
        return true;
    }

    public bool Init(CSVActivity.Item rItem)
    {
        m_iZhanliLimit = rItem.nZhanLiLimited;
		m_iAcivityID = rItem.id;
		m_iAcivityType = rItem.nType;
		return true;
    }

    /// <summary>
    /// Hook for subclasses; the base returns true without reading the row.
    /// </summary>
    public virtual bool InitEx(CSVActivity.Item rItem)
    {
        return true;
    }

    /// <summary>
    /// 每帧更新
    /// </summary>
    public virtual void Update()
    {
    }

    /// <summary>
    /// 开启状态
    /// </summary>
    /// <param name="bOpen"></param>
    public void SetOpen(bool bOpen)
    {
        m_bOpen = bOpen;
    }

    /// <summary>
    /// 开启状态
    /// </summary>
    /// <returns></returns>
    public virtual bool IsOpen()
    {
        // The player's reserved value at index 0 is compared with the limit. With a limit of 5000
        // and a value of 4800, this returns false even after SetOpen(true).
        int iZhanli = PlayerData.Instance().GetReservedInt32Value(0);
        if (iZhanli < m_iZhanliLimit)
        {
            return false;
        }
        return m_bOpen;
    }

    public virtual bool SetInfo(ActivityInfoData rItem)
    {
        return true;
    }

    public virtual void OnAcivityEvent(GameEvent kGameEvent)
    {
		
    }

    public virtual bool JoinIn()
    {
        return true;
    }

}

public class SYSAcivityFirstRecharge : SYSAcivityBase
{
    bool m_bGot;

    public SYSAcivityFirstRecharge()
    {
        m_bGot = false;
    }

    public override bool IsOpen()
    {
        // The flag is refreshed from SYSInfoSystem on every call, so the activity closes as soon
        // as a first recharge is recorded; otherwise the base checks apply.
        m_bGot = SYSInfoSystem.Instance().GetFirstRecharge();
        if (m_bGot)
        {
            return false;
        }
        return base.IsOpen();
    }

    public override bool JoinIn()
    {
        Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
        return true;
    }
}

/*
 * 神将秘宝活动
*/
public class SYSActivityLotteryStone : SYSAcivityBase
{
    //每日限制抽取次数
    public const int DALIY_LOT_TIMES = 500;
    //五折抽取次数
    public const int HALFPRICE_LOT_COUNT = 10;
    //最大抽取参数
    public const int MAX_LOT_PARAMS = 6;
    //rand reward index
    public int m_nRewardIndex;
    //roll num
    public int m_nPanelNum;
    //reward name
    public string m_nRewardName;
    //reward count
    public int m_nRewardNum;
    //harmonized consume or not
    public bool m_bHarmonized;
    //最大幸运值
    public int m_nMaxLuckPoint;

    /// <summary>
    /// The three arrays are parallel: entry i holds the draw-count threshold, ticket cost and money
    /// cost of cost tier i, all filled in InitEx.
    /// </summary>
    public int[] m_iLotTimes = new int[MAX_LOT_PARAMS];
    public int[] m_iConsumeTicket = new int[MAX_LOT_PARAMS];
    public int[] m_iConsumeMoney = new int[MAX_LOT_PARAMS];
    public SYSActivityLotteryStone()
    {
    }

    /// <summary>
    /// Sets the id and type itself and reads rows 0 to 5 of CSVActivityLotStoneConsume;
    /// m_iZhanliLimit keeps whatever Init set, or zero.
    /// </summary>
    public override bool InitEx(CSVActivity.Item rItem)
    {
		m_iAcivityID = rItem.id;
		m_iAcivityType = rItem.nType;
        m_nMaxLuckPoint = rItem.nParam1;
        for (int i = 0; i < MAX_LOT_PARAMS; ++i)
        {
            CSVActivityLotStoneConsume.Item lotItem = CSVActivityLotStoneConsume.Instance().GetItem(i);
            m_iLotTimes[i] = lotItem.nNum;
            m_iConsumeMoney[i] = lotItem.nParam1;
            m_iConsumeTicket[i] = lotItem.nParam3;
        }
        // Read once here, so the branch CheckLotteryValue takes stays fixed until InitEx runs
        // again.
        m_bHarmonized = SYSInfoSystem.Instance().IsOpened((int)KeyWords.HARMONIZED_BIT);
        return true;
    }

    public void Exit()
    { }

	//protocol
	public string SendLotRequest(int msgType, int multi)
	{
        //send request
        if (msgType != 3)
        {
            // For any message type other than 3, the current daily count selects a cost tier, and
            // the request is abandoned with the error text before anything is sent.
            int lotTimes = SYSInfoSystem.Instance().GetDialyLotteryStoneCount();
            int iconfigIndex = GetConsumeIndex(lotTimes);
            string errMsg = CheckLotteryValue(iconfigIndex, multi);
            if (errMsg != null)
            {
                return errMsg;
            }
        }
        // The payload is [activity id, message type, multiplier], the same layout
        // SendRewardRequest uses.
        GameEvent gameEvent = new GameEvent();
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add(msgType);
        gameEvent.intparam.Add(multi);
        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);

        // Screen waiting is keyed to the AET_RICH_CARD event; SendRewardRequest makes the same
        // call with AST_PLAY_REWARD as its last argument instead of 1.
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent((int)ACTIVITY_EVENT_TYPE.AET_RICH_CARD, 0.0f, 5.0f, 1, 1);

        // Null signals that the request was sent.
        return null;
	}

	public void SendRewardRequest(int msgType, int multi)
	{
        //send request
		GameEvent gameEvent = new GameEvent();
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add(msgType);
        gameEvent.intparam.Add(multi);
		Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);

        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForGameEvent((int)ACTIVITY_EVENT_TYPE.AET_RICH_CARD, 0.0f, 5.0f, 1, (int)ACTIVITY_EVENT_STONE_LOTTERY_TYPE.AST_PLAY_REWARD);
	}

    public override void OnAcivityEvent(GameEvent kGameEvent)
    {
        // Replies need at least six ints. Index 0 is not read; index 1 is the sub-type, and
        // indices 2 to 5 carry the panel number, reward index, reward type and reward count.
        if (kGameEvent.intparam.Count < MAX_LOT_PARAMS)
        {
            UnityEngine.Debug.LogError("Activity LotStone GameEvent param not enough. server error");
            return;
        }

        int msgSubType = kGameEvent.intparam[1];

        // Reward-play replies return before any stored result is overwritten or broadcast.
        if (msgSubType == (int)ACTIVITY_EVENT_STONE_LOTTERY_TYPE.AST_PLAY_REWARD)
        {
            return;
        }

        m_nPanelNum = kGameEvent.intparam[2];
        m_nRewardIndex = kGameEvent.intparam[3];
        m_nRewardName = GetRewardName(kGameEvent.intparam[4]);
        m_nRewardNum = kGameEvent.intparam[5];

        MessageHelper.Broadcast(MessageName.MN_LotStoneResult,m_nPanelNum, m_nRewardIndex, m_nRewardName, m_nRewardNum);
    }

    public string GetRewardName(int type)
    {
        switch (type)
        {
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_CARD_SOUL):
                return ConstString.CardSoul;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_GOD):
                return ConstString.GodValue;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_BLUE_STONE):
                return ConstString.DragonStone;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_WHITE_STONE):
                return ConstString.TigerStone;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_RED_STONE):
                return ConstString.RosefinchStone;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_BLACK_STONE):
                return ConstString.RedtortoiseStone;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_MYSTERIOUS):
                return ConstString.Smriti;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_RESET):
                return ConstString.LotTicket;
			case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_GOLD):
				return ConstString.GoldCoin;
			case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_ITEM_SILVER):
				return ConstString.SilverCoin;
            case ((int)ACTIVITY_EVENT_STONE_LOTTERY_REWARD.AST_LOT_STONE_EMPTY):
                return string.Empty;
        }       
        // Unlisted types fall through to an empty string, the same result as AST_LOT_STONE_EMPTY.
        return "";
    }

    private string CheckLotteryValue(int index, int multi)
    {   
        // In harmonized mode, both a positive daily count and tickets covering the tier's ticket
        // price times multi are required; for example, a price of 2 with multi 10 needs 20
        // tickets.
        if (m_bHarmonized)
        {
            if (SYSInfoSystem.Instance().GetDialyLotteryStoneCount() <= 0)
            {
                return ConstString.LotteryStoneCountNotEnough;
            }
            else if (SYSInfoSystem.Instance().GetLotteryStoneTicket() < m_iConsumeTicket[index] * multi)
            {
                return ConstString.NoTicket;
            }
            return null;
        }
        else
        {
			// Otherwise tickets take priority: any positive balance must cover one ticket per
			// draw, regardless of the tier price, and money is checked only when no tickets are
			// held.
			if (SYSInfoSystem.Instance().GetLotteryStoneTicket() > 0)
			{
				if (SYSInfoSystem.Instance().GetLotteryStoneTicket() < multi)
				{
					return ConstString.NoTicketOnly;
				}
			}
			else
			{
	            // With no tickets, the daily count must be positive and money must cover the
	            // tier's money cost times multi; for example, 20 per draw with multi 10 needs 200.
	            if (SYSInfoSystem.Instance().GetDialyLotteryStoneCount() <= 0)
	            {
	                return ConstString.LotteryStoneCountNotEnough;
	            }
				else if (SYSInfoSystem.Instance().GetMoney() < m_iConsumeMoney[index] * multi)
	            {
	                return ConstString.MoneyNotEnough;
				}
			}
            return null;
        }
    }

    public int GetConsumeIndex(int nLotTimes)
    {
        for (int i = 0; i < MAX_LOT_PARAMS; ++i)
        {
            // Returns the first tier whose threshold is passed: with m_iLotTimes[0] = 490, a count
            // of 495 exceeds 500 - 490 = 10 and picks tier 0.
            if (nLotTimes > (DALIY_LOT_TIMES - m_iLotTimes[i]))
            {
                return i;
            }
        }
        // When no threshold is passed, the last tier, index 5, is used.
        return (MAX_LOT_PARAMS - 1);
    }

    //call ui
    public override bool JoinIn()
    {
        // Opens the lottery-stone UI and hands it this activity's id.
        UnityEngine.GameObject rObj = Singleton<UIManager>.Instance().ShowLotteryStoneUI();
        UILotteryStone rUI = rObj.GetComponent<UILotteryStone>();
        rUI.SetActivityID(m_iAcivityID);
        return true;
    }

    public int GetConsumeMoney()
    {
        // Both cost getters derive the tier from the current daily count, just as SendLotRequest
        // does before validating.
        int dailyCount = SYSInfoSystem.Instance().GetDialyLotteryStoneCount();
        int configIndex = GetConsumeIndex(dailyCount);
        return m_iConsumeMoney[configIndex];
    }
    public int GetConsumeTicket()
    {
        int dailyCount = SYSInfoSystem.Instance().GetDialyLotteryStoneCount();
        int configIndex = GetConsumeIndex(dailyCount);
        return m_iConsumeTicket[configIndex];
    }

    public bool IsHarmonized()
    {
        return m_bHarmonized;
    }

    public int GetMaxLotTime()
    { 
        return DALIY_LOT_TIMES;
    }
    public int GetHalfPriceCount()
    { 
        return HALFPRICE_LOT_COUNT;
    }

    public int GetMaxLuckPoint()
    {
        return m_nMaxLuckPoint;
    }
}



public class SYSAcivityRichCard : SYSAcivityBase
{
    private int m_nLuckNum;
    private float m_fLevelRatio;
    private int m_nLevel;

    public SYSAcivityRichCard() { }

    public override void OnAcivityEvent(GameEvent kGameEvent)
    {
        if (null == kGameEvent)
        {
            return;
        }
        // At least two ints are needed, because the message type is read from index 1.
        if (kGameEvent.intparam.Count < 2)
        {
            UnityEngine.Debug.LogError("Activity RichCard GameEvent param not enough. server error");
            return;
        }
        int msgtype = kGameEvent.intparam[1];

        if ((int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_ENTER == msgtype)
        {
            if (kGameEvent.intparam.Count > 2)
            {
                // A value of -1 only raises the MilitaryOrdersNotEnough notice, leaving m_nLevel
                // unchanged.
                if (kGameEvent.intparam[2] == -1)
                {
                    SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MilitaryOrdersNotEnough);
                    return;
                }
                // Any other value is treated as the level: the formation UI opens for it with exit
                // confirmation on, and the level is stored for GetLevel.
                UnityEngine.GameObject buzhenUiObject = Singleton<UIManager>.Instance().ShowBuzhenActivityUI(kGameEvent.intparam[2]);
                UIBuzhenMain buzhenScript = buzhenUiObject.GetComponent<UIBuzhenMain>();
                buzhenScript.SetExitConfirm(true);
                m_nLevel = kGameEvent.intparam[2];
            }
        }
        else if ((int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_START == msgtype)
        {//返回幸运值
            // Luck and ratio are taken only when indices 2 and 3 both exist; the ratio arrives
            // scaled by 1000, so 1250 becomes 1.25.
            if (kGameEvent.intparam.Count > 3)
            {
                m_nLuckNum = kGameEvent.intparam[2];
                m_fLevelRatio = kGameEvent.intparam[3] / 1000.0f;
            }
        }
        else if((int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_WEEK_REWARD == msgtype)
        { 
            //获得每周奖励，前端不需要做什么
        }
    }

    public void OnBattleRestartUpdate(GameEvent kGameEvent)
    {
        if (null == kGameEvent)
        {
            return;
        }
        // Level and luck come from indices 1 and 2 here, one slot earlier than in the START reply.
        m_nLevel = kGameEvent.intparam[1];
        m_nLuckNum = kGameEvent.intparam[2];
        int zhanli = SYSInfoSystem.Instance().GetZhanliLevel();
        CSVActivityRichCard.Item card = CSVActivityRichCard.Instance().GetItem(zhanli);
        // Unlike the START reply, the ratio is rebuilt locally from the CSVActivityRichCard row
        // for the player's combat-power level; an fExtra of 0.2 gives 1.2.
        m_fLevelRatio = card.fExtra + 1.0f;
    }

    private void SendActivityReq()
    {
        GameEvent gameEvent = new GameEvent();
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iAcivityID);
        gameEvent.intparam.Add((int)ACTIVITY_EVENT_RICH_CARD.RC_TYPE_ENTER);
        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);
    }

    public override bool JoinIn()
    {
        // Joining only sends the enter request; the UI opens when the RC_TYPE_ENTER reply reaches
        // OnAcivityEvent.
        SendActivityReq();
        return true;
    }

    public int GetLuckNum() 
    {
        return m_nLuckNum; 
    }

    public int GetLevel()
    {
        return m_nLevel;
    }

    public float GetZhanRatio()
    {
        return m_fLevelRatio;
    }

    /// <summary>
    /// Resets all three server-supplied values to zero, their state before any reply arrives.
    /// </summary>
    public void Clear()
    {
        m_nLuckNum = 0;
        m_fLevelRatio = 0;
        m_nLevel = 0;
    }
}
