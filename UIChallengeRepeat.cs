/*
 * Drives the sweep popup for one challenge level: it shows the level's details and lets the player
 * either sweep the level or go to the formation screen to fight it. SetData must be called first,
 * because it fills the level fields and the reward name list through InitUI, and RefreshResult
 * reads them later. Sweep requests and purchases of extra sweeps only go out as requests. Update
 * polls PlayerData for a changed sweep count or result dirty flag, and refreshes the count label
 * and button looks or shows the result view. The result view slides in by retargeting the spring
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 扫荡
/// </summary>
public class UIChallengeRepeat : MonoBehaviour
{
	//弹出的扫荡说明
	public GameObject m_kRepeatInfo;
	//触发弹出后的扫荡结果
	public GameObject m_kRepeatResult;

	/// <summary>
	/// Spring that slides the popup content; InitUI parks it at y 500 and RefreshResult retargets
	/// it to 0.
	/// </summary>
	public SpringPanel m_kPanelSpring;

	//扫荡说明的信
    public UILabel m_kLabLevelName;
    public UILabel m_kLabLevelZhanli;
    public UILabel m_kLabNeedOrder;
    public UILabel m_kLabMaxProgress;
    public UILabel m_kLabNotice;

	//剩余扫荡次数
    public UILabel m_kLabRepeatCount;

	public GameObject m_kBtnClose;

	//购买扫荡次数
	public GameObject m_kBtnBuyRepeatCount;

    //触发扫荡
    public GameObject m_kBtnRepeat;
	//前往挑战
    public GameObject m_kBtnFight;
	//前往挑战按钮的图片
    public UITexture m_kBgRepeat;
    public UITexture m_kBgFight;
	//扫荡和前往挑战两个按钮的文字
	public UILabel m_kLabRepeat;
	public UILabel m_kLabFight;

    /// <summary>
    /// Large card preview in the result view, created on the first result and reused afterwards.
    /// </summary>
    private UIRemoteCard m_kBigCard;

	//资源图标和结果都对应2个
    private List<string> m_kResNameList = new List<string>(); 
    /// <summary>
    /// Index 0 holds the extra resource and index 1 the level's item; InitUI fills empty slots on
    /// demand and skips rewards if fewer than two slots exist.
    /// </summary>
    public List<UILabel> m_kLabResNameList = new List<UILabel>();
    public List<UIResIcon> m_kResList = new List<UIResIcon>();

    /// <summary>
    /// Result-view counterparts of the reward icons and labels; RefreshResult reads indexes 0 and 1
    /// unchecked, so each list needs at least two entries.
    /// </summary>
    public List<UIResIcon> m_kResResultList = new List<UIResIcon>();
    public List<UILabel> m_kResultNumList = new List<UILabel>();
    public List<UILabel> m_kLabResultResNameList = new List<UILabel>();

    public GameObject m_kBtnConfirm;

	/// <summary>
	/// Snapshot taken when the component is created, so Update reacts only to later changes in the
	/// sweep count.
	/// </summary>
	private int m_iDirtyBattleCount = PlayerData.Instance().m_iRepeatBattleCount;
	/// <summary>
	/// Snapshot of the sweep-result dirty flag; when the flag differs, Update redraws the result
	/// view.
	/// </summary>
	private int m_nDirtyRepeatResult = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);

    //挑战章节
    private int m_nChallengeIndex;
    //挑战关卡类型
    private int m_nLevelTypeIndex;
    //当前关卡ID
    private int m_nCurLevelID;
    //关卡Item
    private CSVLevel.Item m_kLevelItem;
    //需要军令
    private int m_nNeedOrder;
    //最大可挑战关卡ID
    private int m_nMaxLevelIndex;
    //当前全部挑战
    private int m_nCurLevelIndex;
    //购买重置次数需要元宝
    private int m_iAddNeedMoney;


	/// <summary>
	/// Button wiring; the close and confirm buttons share OnClose, which only deactivates this
	/// object.
	/// </summary>
	void Start ()
	{
		UIEventListener.Get(m_kBtnClose).onClick += OnClose;
		UIEventListener.Get(m_kBtnConfirm).onClick += OnClose;
		UIEventListener.Get(m_kBtnBuyRepeatCount).onClick += OnBuyRepeatCount;
        UIEventListener.Get(m_kBtnFight).onClick += EnterBattfield;
        UIEventListener.Get(m_kBtnRepeat).onClick += OnRepeat;        
	}

	/// <summary>
	/// Polls shared player data every frame instead of subscribing to it, and updates each snapshot
	/// after its refresh so each change is handled once.
	/// </summary>
	void Update ()
	{
		int newCount = PlayerData.Instance().m_iRepeatBattleCount;
		if (m_iDirtyBattleCount != newCount)
		{
			string strRepeatBattleCount = PlayerData.Instance().m_iRepeatBattleCount.ToString();
			m_kLabRepeatCount.text = ConstString.UI_Tuitu_Count + " [FFFFFF]" + strRepeatBattleCount + "[-]";
            // A new count can flip whether sweeping is allowed, so the button looks are rebuilt as
            // well.
            RefreshBtnState();
            m_iDirtyBattleCount = newCount;
		}

		int newResult = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ChallengeRepeat);
		if (m_nDirtyRepeatResult != newResult)
		{
			RefreshResult();
			m_nDirtyRepeatResult = newResult;
		}
	}

	//关闭按钮
	private void OnClose(GameObject kGo)
	{
		gameObject.SetActive(false);
	}

    /// <summary>
    /// Entry point: stores chapter, level type and level id, then rebuilds the whole info view.
    /// Call it before the popup is used, because the sweep checks and RefreshResult depend on what
    /// it stores.
    /// </summary>
    public void SetData(int nChallengeIdex, int nLevelTypeIndex, int nLevelId)
    {
        m_nChallengeIndex = nChallengeIdex;
        m_nLevelTypeIndex = nLevelTypeIndex;
        m_nCurLevelID = nLevelId;
        InitUI();
    }

    //前往挑战
    //进入战场
    private void EnterBattfield(GameObject kGo)
    {
        // CheckFightCondition returns an empty string when fighting is allowed; otherwise the text
        // is shown as a notice and nothing else happens.
        string strResult = CheckFightCondition();
        if (strResult != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strResult);
            return;
        }

        // The stored level type is written only while it is still 0, so a type that is already set
        // is kept.
        if (Singleton<SYSChallengeSystem>.Instance().GetLevelTypeIndex(m_nLevelTypeIndex) == 0)
        {
            Singleton<SYSChallengeSystem>.Instance().SetLevelTypeIndex(m_nLevelTypeIndex);
        }
        // 设置将进行的副本关数
        Singleton<SYSChallengeSystem>.Instance().SetChallengeIndex(m_nChallengeIndex);
        // Challenge index and selected level are stored before the formation screen opens, so that
        // screen works with this level.
        Singleton<GameGlobalData>.Instance().SetSelectedLevel(m_nCurLevelID);

        Singleton<UIManager>.Instance().ShowChallengeBuzhenUI(m_nCurLevelID);
    }

    //初始化显示
    private void InitUI()
    {
        //显示最大的关卡ID
        string strName = Singleton<SYSChallengeSystem>.Instance().GetLevelNameFront(m_nChallengeIndex, m_nLevelTypeIndex);  
        // The current level index drives both the label and the boss marker; indexes 5, 10 and 15
        // get the extra boss tag.
        m_nCurLevelIndex = Singleton<SYSChallengeSystem>.Instance().GetChallengeLevel(m_nChallengeIndex);
        string strLevelIndex = string.Format(ConstString.UI_Challenge_LevelCount, m_nCurLevelIndex);
        m_kLabLevelName.text = strName + " - " + strLevelIndex;
        if (m_nCurLevelIndex == 5 || m_nCurLevelIndex == 10 || m_nCurLevelIndex == 15)
        {
            m_kLabLevelName.text += "[EE5F00](" + ConstString.UI_Challenge_Boss + ")[-]";
        }

        // If the level has no table row, the method stops here: no power, cost or rewards are
        // shown, the buttons are not refreshed and the info view is not activated.
        m_kLevelItem = CSVLevel.Instance().GetItem(m_nCurLevelID);
        if (m_kLevelItem == null)
        {
            return;
        }

        //总战力计算
        int zhanli = 0;
        CSVLevelWarriors.Item warriorItem = CSVLevelWarriors.Instance().GetItem(m_kLevelItem.nWarrior0);
        if (warriorItem != null)
        {
            zhanli += (int)(warriorItem.fForce + warriorItem.fIntelligence + warriorItem.fTroops) * 2;
        }
        warriorItem = CSVLevelWarriors.Instance().GetItem(m_kLevelItem.nWarrior1);
        if (warriorItem != null)
        {
            zhanli += (int)(warriorItem.fForce + warriorItem.fIntelligence + warriorItem.fTroops) * 2;
        }
        warriorItem = CSVLevelWarriors.Instance().GetItem(m_kLevelItem.nWarrior2);
        if (warriorItem != null)
        {
            zhanli += (int)(warriorItem.fForce + warriorItem.fIntelligence + warriorItem.fTroops) * 2;
        }
        warriorItem = CSVLevelWarriors.Instance().GetItem(m_kLevelItem.nWarrior3);
        if (warriorItem != null)
        {
            zhanli += (int)(warriorItem.fForce + warriorItem.fIntelligence + warriorItem.fTroops) * 2;
        }
        warriorItem = CSVLevelWarriors.Instance().GetItem(m_kLevelItem.nWarrior4);
        if (warriorItem != null)
        {
            zhanli += (int)(warriorItem.fForce + warriorItem.fIntelligence + warriorItem.fTroops) * 2;
        }
        string strZhanli = zhanli.ToString();
        m_kLabLevelZhanli.text = ConstString.UI_Tuitu_Zhanli + "  [FFFFFF]" + strZhanli + "[-]";

        ////需要军令
        m_nNeedOrder = m_kLevelItem.nNeedMilitaryOrder;
        m_kLabNeedOrder.text = "x " + m_nNeedOrder;

        // 可挑战累计挑战最大名次
        m_nMaxLevelIndex = Singleton<SYSChallengeSystem>.Instance().GetChallengeMaxLevelIndex(m_nChallengeIndex);
        string strMaxLevelIndex = Singleton<SYSChallengeSystem>.Instance().GetMaxLevelIndexName(m_nMaxLevelIndex);
        m_kLabMaxProgress.text = ConstString.UI_Challenge_MaxLevelIndex + "  [FFFFFF]" + strMaxLevelIndex + "[-]";


        // 战斗后通知
        m_kLabNotice.text = Singleton<SYSChallengeSystem>.Instance().GetLevelNotice(m_nLevelTypeIndex);

        ////剩余扫荡次数
        string strRepeatBattleCount = PlayerData.Instance().m_iRepeatBattleCount.ToString();
        m_kLabRepeatCount.text = ConstString.UI_Tuitu_Count + " [FFFFFF]" + strRepeatBattleCount + "[-]";

        //资源设置
        if (m_kResList.Count < 2)
        {
            // With fewer than two icon slots, the reward display, button refresh, view switch and
            // slide-in setup below are all skipped.
            return;
        }

        int nResType = m_kLevelItem.nExtraType;
        int nResValue = m_kLevelItem.nExtraNum;
        // The icon is created once, parented to the info view and placed; later calls reuse it and
        // only change its content.
        if (m_kResList[0] == null)
        {
            m_kResList[0] = SYSInfoSystem.Instance().GetResIcon();
            UIManager.AddChild(m_kRepeatInfo, m_kResList[0].gameObject);
            m_kResList[0].gameObject.SetActive(true);
            m_kResList[0].gameObject.transform.localPosition = new Vector3(-200, -45, -2);
        }

        // The name list is rebuilt from scratch on every call so that indexes 0 and 1 always match
        // the two reward slots.
        m_kResNameList.Clear();
        m_kResList[0].SetRes(nResType, 0);
        m_kResNameList.Add(SYSInfoSystem.Instance().GetResourceName((ERewardType)nResType));
        m_kLabResNameList[0].text = m_kResNameList[0];

        string strIconBg = "Common/ResouceIcon/Border/icon_yellowbg_Tex";           //黄色图的N卡资源
        string strIconRes = Singleton<SYSChallengeSystem>.Instance().GetChallengeItemPath(m_nLevelTypeIndex);
        if (m_kResList[1] == null)
        {
            m_kResList[1] = SYSInfoSystem.Instance().GetResIcon();
            UIManager.AddChild(m_kRepeatInfo, m_kResList[1].gameObject);
            m_kResList[1].gameObject.SetActive(true);
            m_kResList[1].gameObject.transform.localPosition = new Vector3(-40, -45, -2);
        }

        // The second reward is the level item, drawn with a yellow border and a path given by the
        // challenge system instead of a resource type.
        m_kResList[1].SetFakeResIcon(strIconBg, strIconRes);
        m_kResNameList.Add(Singleton<SYSChallengeSystem>.Instance().GetLevelNameFront(m_nChallengeIndex, m_nLevelTypeIndex));
        m_kLabResNameList[1].text = m_kResNameList[1];


        RefreshBtnState();

        // Show the info view and hide any earlier result, because the popup can be reopened after
        // a sweep.
        m_kRepeatInfo.SetActive(true);
        m_kRepeatResult.SetActive(false);

        //动画弹出效果
        m_kPanelSpring.target.y = 500.0f;
        m_kPanelSpring.gameObject.transform.localPosition = new Vector3(0, 500, m_kPanelSpring.gameObject.transform.localPosition.z);
        m_kPanelSpring.GetComponent<UIPanel>().clipRange = new Vector4(0.16f, -490.8f, 571.95f, 429.66f);
    }


    //开始扫荡
    private void OnRepeat(GameObject kGo)
    {
        // Same check the button look uses; a failure message is shown instead of sending the
        // request.
        string strResult = CheckRepeatCondition();
        if (strResult != string.Empty)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strResult);
            return;
        }

        int cardCount = Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count;
        // With 499 or more cards owned, the sweep is refused before any request is sent, because a
        // sweep can grant a card.
        if (cardCount >= 499)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardCopiesFull);
            return;
        }

        // Sends only the request; the result arrives later through the dirty flag that Update
        // watches.
        Singleton<SYSChallengeSystem>.Instance().onReqRepeatChallenge(m_nChallengeIndex);
    }

    /// <summary>
    /// Returns an empty string when sweeping is allowed. Every check runs and each failing one
    /// overwrites the result, so the last failing check in this order decides the message: for
    /// example, with too few orders and no challenges left, the challenge-count message is shown.
    /// </summary>
    private string CheckRepeatCondition()
    {
        string result = string.Empty;

        if (m_nCurLevelID < 0) //暂时测试
        {
            result = ConstString.UI_Challenge_YouFinished;
        }

        //大于当前章节最强关
        if (Singleton<SYSChallengeSystem>.Instance().GetChallengeMaxLevelIndex(m_nChallengeIndex) < m_nCurLevelIndex)
        {
            result = ConstString.UI_Challenge_CannotRepeat;
        }
        //不够军令
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < m_nNeedOrder)
        {
            result = ConstString.MilitaryOrdersNotEnough;
        }
        //不够扫荡次数
        if (PlayerData.Instance().m_iRepeatBattleCount < 1)
        {
            result = string.Format(ConstString.RepeatBattleCountNotEnough, 1);
        }

        if (Singleton<SYSChallengeSystem>.Instance().GetChallengeCount() < 1)
        {
            result = ConstString.UI_Challenge_CountNotEnough;
        }
        return result;
    }

    /// <summary>
    /// Same rules as CheckRepeatCondition minus the best-level and sweep-count checks, with the
    /// same last-failure-wins message.
    /// </summary>
    private string CheckFightCondition()
    {
        string result = string.Empty;

        if (m_nCurLevelID < 0) //暂时测试
        {
            result = ConstString.UI_Challenge_YouFinished;
        }

        //不够军令
        if (SYSInfoSystem.Instance().GetMilitaryOrder() < m_nNeedOrder)
        {
            result = ConstString.MilitaryOrdersNotEnough;
        }

        if (Singleton<SYSChallengeSystem>.Instance().GetChallengeCount() < 1)
        {
            result = ConstString.UI_Challenge_CountNotEnough;
        }
        return result;
    }

    /// <summary>
    /// 买重置次数
    /// </summary>
    private void OnBuyRepeatCount(GameObject kGo)
    {
        // Fallback price: the most expensive tier in the table, with its count. If no tier costs
        // more than 0, the price stays 0 and the count 10.
        int money = 0;
        int count = 10;
        var cfgList = CSVRepeatBattleBusiness.Instance().m_kItems;
        if (cfgList == null)
        {
            return;
        }

        foreach (var item in cfgList)
        {
            var cfg = item.Value;
            if (cfg.nNeedMoney > money)
            {
                money = cfg.nNeedMoney;
                count = cfg.nGetCount;
            }
        }

        int needMoney = money;
        int addCount = count;
        
        // The tier is looked up by how many purchases the player has made; past the end of the
        // table the fallback (most expensive) tier applies.
        CSVRepeatBattleBusiness.Item nextItem = CSVRepeatBattleBusiness.Instance().GetItem(PlayerData.Instance().m_iRepeatBattleBuyNum);
        if (nextItem != null)
        {
            needMoney = nextItem.nNeedMoney;
            addCount = nextItem.nGetCount;
        }
        
        // Kept for OnAddOK, which checks the player's money against this price after confirmation.
        m_iAddNeedMoney = needMoney;
        string str = string.Format(ConstString.RepeatBattleAddCount, needMoney, addCount);
        Singleton<UIManager>.Instance().ShowConfirmAskUI(str, OnAddOK, OnAddCancel);
    }

    private void OnAddCancel()
    {
    }

    /// <summary>
    /// Only a local money check; the purchase itself is a request, and the new count reaches the
    /// label through Update.
    /// </summary>
    private void OnAddOK()
    {
        int curMoney = SYSInfoSystem.Instance().GetMoney();
        if (curMoney < m_iAddNeedMoney)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
            return;
        }

        //发送购买扫荡次数请求
        Singleton<SYSEventSystem>.Instance().SendGameEvent((int)EGameEvent.GE_BuyRepeatCountReq, 0);
    }

    /// <summary>
    /// Each button shows its normal texture and white text when its check passes, and a shared grey
    /// texture with 0.7 grey text when it fails.
    /// </summary>
    private void RefreshBtnState()
    {
        bool repeatCondition = CheckRepeatCondition() == string.Empty;
        bool fightCondition = CheckFightCondition() == string.Empty;
        string strRepeatIcon = repeatCondition ? "Common/Button/Button02_Tex" : "Common/Button/Button04_Tex";
        string strFightIcon = fightCondition ? "Common/Button/Button03_Tex" : "Common/Button/Button04_Tex";
        Color repeatColor = repeatCondition ? new Color(1f, 1f, 1f) : new Color(0.7f, 0.7f, 0.7f);
        Color fightColor = fightCondition ? new Color(1f, 1f, 1f) : new Color(0.7f, 0.7f, 0.7f);

        RenderUtility.LoadUITexture(m_kBgRepeat, strRepeatIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
        RenderUtility.LoadUITexture(m_kBgFight, strFightIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);

        m_kLabRepeat.color = repeatColor;
        m_kLabFight.color = fightColor;
    }

	/// <summary>
	/// Shows the sweep outcome; it reads the level row and the reward names that InitUI set, and
	/// uses only the first entry of the result list.
	/// </summary>
	private void RefreshResult()
	{
	
		sanguoprotocol.RepeatChallengeResultList repeatResult = Singleton<SYSChallengeSystem>.Instance().GetRepeatResult();

		// With no result data the info view stays as it is.
		if (repeatResult == null || repeatResult.kResult == null || repeatResult.kResult.Count < 1)
		{
			return;
		}

		//获得卡牌

		int cardID = repeatResult.kResult[0].iCardID;

		// The card granted by the sweep is shown as a new Card built from the returned id.
		Card card = new Card(cardID, 1, 0);

		if (m_kBigCard == null)
		{
			m_kBigCard = UICardFactory.GetUIRemoteCard();
			UIManager.AddChild(m_kPanelSpring.gameObject, m_kBigCard.gameObject);
			m_kBigCard.transform.localPosition = new Vector3(-140, 10, -5);
			m_kBigCard.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		}

		m_kBigCard.SetReomoteCard(card);
		m_kBigCard.gameObject.SetActive(true);

		m_kRepeatInfo.SetActive(false);
		m_kRepeatResult.SetActive(true);

		//资源设置
		int nResType = m_kLevelItem.nExtraType;
		int nResValue = m_kLevelItem.nExtraNum;
		// The first result icon is created once; it is kept hidden while it is placed, then shown
		// after its content is set.
		if (m_kResResultList[0] == null)
		{
			m_kResResultList[0] = SYSInfoSystem.Instance().GetResIcon();
			UIManager.AddChild(m_kPanelSpring.gameObject, m_kResResultList[0].gameObject);
			m_kResResultList[0].gameObject.SetActive(false);
			m_kResResultList[0].gameObject.transform.localPosition = new Vector3(65, 135, -5);
		}
		
		m_kResResultList[0].SetRes(nResType, 0);
		m_kResResultList[0].gameObject.SetActive(true);
		m_kResultNumList[0].text = "x " + nResValue;
		m_kResultNumList[0].gameObject.SetActive(true);
		m_kLabResultResNameList[0].text = m_kResNameList[0];

		// The second reward (the level item and its count) shows only when the result reports it;
		// otherwise its icon and labels are hidden, and the icon is still created so later results
		// can reuse it.
		bool isGetItem = repeatResult.kResult[0].bGetItem;

		if (isGetItem)
		{
			int nshardNum = m_kLevelItem.nItemNum;
			string strIconBg = "Common/ResouceIcon/Border/icon_yellowbg_Tex";           //黄色图的N卡资源
			string strIconRes = Singleton<SYSChallengeSystem>.Instance().GetChallengeItemPath(m_nLevelTypeIndex);
			if (m_kResResultList[1] == null)
			{
				m_kResResultList[1] = SYSInfoSystem.Instance().GetResIcon();
				UIManager.AddChild(m_kPanelSpring.gameObject, m_kResResultList[1].gameObject);
				m_kResResultList[1].gameObject.SetActive(false);
				m_kResResultList[1].gameObject.transform.localPosition = new Vector3(215, 135, -5);
			}

			m_kResResultList[1].SetFakeResIcon(strIconBg, strIconRes);
			m_kResResultList[1].gameObject.SetActive(true);
			m_kResultNumList[1].text = "x " + nshardNum;
			m_kLabResultResNameList[1].text = m_kResNameList[1];
			m_kLabResultResNameList[1].gameObject.SetActive(true);
			m_kResultNumList[1].gameObject.SetActive(true);
		}
		else
		{
			if (m_kResResultList[1] == null)
			{
				m_kResResultList[1] = SYSInfoSystem.Instance().GetResIcon();
				UIManager.AddChild(m_kPanelSpring.gameObject, m_kResResultList[1].gameObject);
				m_kResResultList[1].gameObject.SetActive(false);
				m_kResResultList[1].gameObject.transform.localPosition = new Vector3(215, 135, -5);
			}

			m_kResResultList[1].gameObject.SetActive(false);
			m_kResultNumList[1].gameObject.SetActive(false);
			m_kLabResultResNameList[1].gameObject.SetActive(false);
		}
		
		// Retargeting to 0 and enabling the spring slides the panel down from where InitUI parked
		// it.
		m_kPanelSpring.target.y = 0.0f;
		m_kPanelSpring.enabled = true;
	}
}
