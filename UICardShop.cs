/*
 * Runs the card shop screen, which has two parts. The right column has one button per lottery
 * type, cloned from a hidden template and refreshed when a player-data dirty flag changes. The
 * left strip holds up to five featured cards that scroll by themselves: after 5 s idle, it moves
 * one card step every 3 s and wraps after the fifth. Each frame, Update works out which card is
 * centred from the strip's x position. It then lights that card's dot, shows its claim state and
 * shows its recharge count. A drag stops the auto-scroll and restarts the idle timer.
 */
using System.Collections.Generic;
using UnityEngine;
using sanguoprotocol;

public class UICardShop : MonoBehaviour
{
	private const float ItemInterval = 102f;
	private const float PriceNumInterval = 8f;
	private const string BlackSpot = "BlackSpot";
	private const string WhiteSpot = "WhiteSpot";
	private const int MaxLotType = 8;
	private const int ShopCardNumber = 5;
	/// <summary>
	/// Horizontal distance between featured cards in the scrolling strip. Card i is centred when
	/// the strip's x is -i × 343.
	/// </summary>
	private const float CardItemInterval = 343f;
	private const float StartMoveTime = 5f;
	private const float ChangePeriod = 3f;
	public GameObject m_kPanelMain;
	public GameObject m_kRightBtnItem;
	public GameObject m_kRightGrid;
	public GameObject m_kRedBg;

	public GameObject m_kLeftDragPanel;
	public GameObject m_kLeftGrid;

	public GameObject m_kLabelRechargeNum;
	public GameObject m_kGetBtn;
	public GameObject m_kBtnHelp;
	public GameObject m_kLabelGetPrompt;
	public GameObject m_kSpriteGet;

	public GameObject[] m_kSpot = new GameObject[5];

	public GameObject m_kAnchor;
	SpringPanel m_kSpring;

	private UICenterOnChild m_kUICenterOnChild;
	private int m_iCurCardIndex;
	private float m_fStandTime;
	private bool m_bFlagMoving;

	/// <summary>
	/// LotteryType and ListTextureName are index-aligned, and RefreshUI builds one button for each
	/// entry of LotteryType.
	/// </summary>
	private ECardLotteryType[] LotteryType = new ECardLotteryType[]
	{
		ECardLotteryType.CLT_Normal,
		ECardLotteryType.CLT_Weapon,
		ECardLotteryType.CLT_RMB,
		ECardLotteryType.CLT_GOD,
		ECardLotteryType.CLT_Wei,
		ECardLotteryType.CLT_Shu,
		ECardLotteryType.CLT_Wu,
		ECardLotteryType.CLT_Qun
	};

	private string[] ListTextureName = new string[]
	{
		"Free_Tex",
		"WeaponBox_Tex",
		"Diamond_Tex",
		"God_Tex",
		"Wei_Tex",
		"Shu_Tex",
		"Wu_Tex",
		"Qun_Tex"
	};

	List<UICardShopListItem> kShowItemList = new List<UICardShopListItem>();
	private UIRemoteCard[] m_kCardItems = new UIRemoteCard[5];
	private GameObject[] m_kCardStatus = new GameObject[3];

	private int[] m_nRechargeNum = new int[5];

	Vector3 m_vKoreaOffset = new Vector3(-30f, 0f, 0f);
	Vector3 m_vJapanOffset = new Vector3(-30f, 0f, 0f);

	//收到刷新卡包的消息后，需要刷新抽卡界面
	int m_nRefreshFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
	bool m_bHarmonized = false;

	void Awake()
	{
		GameObject kUiTitle = UIManager.GetTitleUI();
		UIManager.AddChild(m_kAnchor, kUiTitle);
		kUiTitle.transform.localPosition = new Vector3(0.0f, 285.2761f, -31.0f);

		m_kSpring = m_kLeftDragPanel.GetComponent<SpringPanel>();
		m_kRightBtnItem.SetActive(false);
		m_kRedBg.SetActive(false);

		m_kUICenterOnChild = m_kLeftGrid.GetComponent<UICenterOnChild>();
		m_iCurCardIndex = 0;
		m_fStandTime = Time.time;

		// Index order must match the shop status values minus 1: 1 shows the prompt label, 2 the
		// get button, 3 the got sprite.
		m_kCardStatus[0] = m_kLabelGetPrompt;
		m_kCardStatus[1] = m_kGetBtn;
		m_kCardStatus[2] = m_kSpriteGet;

		UIEventListener.Get(m_kGetBtn).onClick = OnCardClick;
		UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
	}

	void Start()
	{

        // Read once here, and passed to every lottery button in RefreshUI.
        m_bHarmonized = SYSInfoSystem.Instance().IsOpened(1000);

		InitItems();
		{
			// Recharge numbers are cached once for the five featured cards. Update only reads this
			// cache.
			for (int isIndex = 0; isIndex < 5; isIndex++)
			{
				m_nRechargeNum[isIndex] = PlayerData.Instance().GetRechargeNum(isIndex);
			}
		}
	}

	void ActiveSpot(int iIndex)
	{
		m_kSpot[iIndex].GetComponent<UISprite>().spriteName = WhiteSpot;
	}

	void InActiveSpot(int iIndex)
	{
		m_kSpot[iIndex].GetComponent<UISprite>().spriteName = BlackSpot;
	}

	void OnTitleReturn()
	{
		UIManager.Instance().CloseCardShopUI();
	}


	void RefreshUI()
	{
        SYSActivityExtraReward kActivity = null;
		// Uses the first open extra-reward activity it meets, and marks only the lottery types
		// that activity flags with state 1.
		foreach (var kPair in CSVActivity.Instance().m_kItems)
		{
			CSVActivity.Item kItem = kPair.Value;
			SYSAcivityBase act = SYSActivitySystem.Instance().GetAcivity(kItem.id);
			// Any activity with no system entry is skipped.
			if (act == null)
			{
				continue;
			}
			if (kItem.nType == (int)ActivityType.ACTIVITY_EXTRAREWARD && act.IsOpen())
			{
				kActivity = SYSActivitySystem.Instance().GetAcivity(kItem.id) as SYSActivityExtraReward;
				break;
			}
		}
        // Clones of the hidden template start hidden. A button is shown only once it has been set
        // up, so a skipped button stays hidden.
        m_kRightBtnItem.SetActive(false);
        for (int isIndex = 0 ;isIndex < LotteryType.Length;isIndex++)
		{
            if (isIndex >= kShowItemList.Count)
			{
				GameObject kGo = NGUITools.AddChild(m_kRightGrid, m_kRightBtnItem);
				UICardShopListItem item = kGo.GetComponent<UICardShopListItem>();
				kShowItemList.Add(item);
			}
            // The weapon box button, at index 1, is left unset and hidden until the equipment-pack
            // level is opened.
            if (isIndex == 1 && false == PlayerData.Instance().GetLevelOpened((int)GuideSymbolType.GST_BUY_EQUIPMENT_PACK, (int)EQUIPMENT_PRIORITY.EP_BAG))
            {
                continue;
            }

            kShowItemList[isIndex].SetParam((int)LotteryType[isIndex],m_bHarmonized);
			if (kActivity != null)
			{
				if (kActivity.GetLotTypeState((int)LotteryType[isIndex]) == 1)
				{
					kShowItemList[isIndex].SetExtra(kActivity.GetRewardType());
				}
			}
			kShowItemList[isIndex].gameObject.SetActive(true);
		}
		m_kRightGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	void InitItems()
	{
		RefreshUI();

		Vector3 vStartPos = Vector3.zero;
		float Width = m_kLeftDragPanel.GetComponent<UIPanel>().clipSoftness.x;

        //导购卡池
        for (int isIndex = 0; isIndex < 5; isIndex++)
        {
            // A shop id with no featured card leaves its slot empty and is not added to the strip.
            Card kGuideCard = PlayerData.Instance().GetShopShowCardByShopID(isIndex);
            if(kGuideCard == null)
            {
                continue;
            }

            m_kCardItems[isIndex] = UICardFactory.GetUIRemoteCard();
            m_kCardItems[isIndex].gameObject.AddComponent<UIDragPanelContents>();
            m_kCardItems[isIndex].gameObject.AddComponent<UICardShopCardItem>();

            m_kCardItems[isIndex].SetReomoteCard(kGuideCard);

            if (m_kCardItems[isIndex] != null)
            {
                UIManager.AddChild(m_kLeftGrid, m_kCardItems[isIndex].gameObject);
                // Cards are spaced by the panel's clip softness width. The ids passed to the card
                // items are 1-based.
                m_kCardItems[isIndex].gameObject.transform.localPosition = new Vector3(vStartPos.x + Width * isIndex, vStartPos.y, vStartPos.z);
                m_kCardItems[isIndex].gameObject.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            }
            else
            {
                break;
            }
            m_kCardItems[isIndex].GetComponent<UICardShopCardItem>().SetCardShopID(isIndex + 1);
            m_kCardItems[isIndex].GetComponent<UICardShopCardItem>().SetParent(this);
            m_kCardItems[isIndex].gameObject.SetActive(true);
        }

		m_kUICenterOnChild.Recenter();
	}

	void OnHelp(GameObject go)
	{
		GameObject kUIHelp = UIManager.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Chouka);
		kUIHelp.transform.localPosition = kUIHelp.transform.localPosition + new Vector3(0, 0, -0.5f);
	}


    /// <summary>
    /// Sends the centred card's 0-based index with the recharge-reward request. The range check
    /// keeps the index within the five slots.
    /// </summary>
    void OnCardClick(GameObject go)
    {
        if(m_iCurCardIndex < 0 || m_iCurCardIndex > 4)
        {
            return;
        }

        GameEvent kGameEvent = new GameEvent();
        kGameEvent.intparam = new List<int>();
        kGameEvent.intparam.Add(m_iCurCardIndex);
        Game.Instance().GetNetMsgSender().Send(kGameEvent, ProtocolType.CS_RECHARGE_REWARD);
    }

    void Update()
	{
		int nDataDirty = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
		if (m_nRefreshFlag != nDataDirty)
		{
			RefreshUI();
			m_nRefreshFlag = nDataDirty;
		}

		// After more than 5 s without a drag, auto-scroll starts and the timer restarts as the
		// move clock.
		if (!m_bFlagMoving)
		{
			if (Mathf.Abs(m_fStandTime - Time.time) > 5f)
			{
				m_bFlagMoving = true;
				m_fStandTime = Time.time;
			}
		}

		if (m_bFlagMoving)
		{
			if (Mathf.Abs(m_fStandTime - Time.time) > 3f)
			{

				//当滚动条达到底部时，更新到第0个
				if (m_iCurCardIndex < 4)
				{
					m_kSpring.target.x = m_kLeftDragPanel.transform.localPosition.x - CardItemInterval;
				}
				else
				{
					m_kSpring.target.x = 0;
				}
				m_kSpring.enabled = true;
				m_fStandTime = Time.time;
			}
		}

		// The centred card is the first index whose rest position is within 343/3, about 114, of
		// the strip's x. For example, x = -700 is 14 from -686, so index 2. Between positions, the
		// previous index is kept.
		InActiveSpot(m_iCurCardIndex);
        //距离当前卡片大致为宽度值三分之一大小的内的值。
		for (int iIndex = 0;iIndex < 5;iIndex++)
		{
			float Disance = -(float)(iIndex) * CardItemInterval;
            
			if (Mathf.Abs(m_kLeftDragPanel.transform.localPosition.x - Disance) < CardItemInterval / 3f)
			{				
				m_iCurCardIndex = iIndex;
				break;
			}
		}
		ActiveSpot(m_iCurCardIndex);

		// Recharge count and claim status follow whichever card is currently centred.
		int nStatus = PlayerData.Instance().GetShopCardStatus(m_iCurCardIndex);
		SetCardStatus(nStatus);
		m_kLabelRechargeNum.GetComponent<UILabel>().text = m_nRechargeNum[m_iCurCardIndex].ToString();
	}


	/// <summary>
	/// Status s selects entry s-1 of m_kCardStatus. Values outside the accepted range are ignored,
	/// and a state already shown is not reapplied.
	/// </summary>
	void SetCardStatus(int iStatus)
	{
		int arrIndex = iStatus - 1;
		if (arrIndex < 0 || arrIndex >= (int)(CardShopIDStatus.CARD_SHOP_ALL_GREY))
		{
			return;
		}

		if (m_kCardStatus[arrIndex].activeSelf == true)
		{
			return;
		}

		foreach (GameObject go in m_kCardStatus)
		{
			if (go == m_kCardStatus[arrIndex])
			{
				go.SetActive(true);
			}
			else
			{
				go.SetActive(false);
			}
		}
	}


	/// <summary>
	/// Resetting the timer to 0 makes the 5 s idle check pass almost at once, so auto-scroll starts
	/// right after a click.
	/// </summary>
	void OnClick()
	{
		m_fStandTime = 0;
	}

	/// <summary>
	/// A drag stops any spring in progress and the auto-scroll, and the 5 s idle wait starts again
	/// from now.
	/// </summary>
	public void OnDragged()
	{
		m_fStandTime = Time.time;
		m_bFlagMoving = false;
		m_kSpring.enabled = false;
	}
}
