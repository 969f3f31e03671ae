/*
 * Shows a shop screen for the market whose table ID is in m_iMarketCsvID, in one of two modes: the
 * current stock with buy counts, or a deduplicated preview list of the goods it can offer. Update
 * polls dirty flags from the card system and the market data, and when the market flag changes it
 * reloads the market ID and calls RefreshUI. RefreshUI first sets the title, background, resource
 * line and buttons in refreshMisc, then builds item data for the drag panel. The refresh buttons
 * spend one of two resource types after a confirmation dialog, and the close button backs out of
 * list mode before it closes the screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISMarket : MonoBehaviour
{
	public UILabel m_kMarketTitle;

	private List<GameObject> m_kUiSMarketItems = new List<GameObject>();
	private bool m_bBgLoaded = false;
	public UITexture m_kBackground;
	public UIGrid m_kShowList;

	public GameObject m_kOpenGoodsAll;
	public GameObject m_kRefreshBtn;
	public GameObject m_kRefreshBtn2;
	public GameObject m_kClostBtn;
	public UILabel m_kLeftValue;
    public UILabel m_klabPrivilege;

	public UT_UIDragPanel m_kDragPanel;
	UISMarketItem.EPanelType m_panelType;
    public GameObject m_kBtnHelp;
	/// <summary>
	/// Snapshots of the dirty flags, taken when the component is created. A change against these
	/// snapshots triggers redraws in Update.
	/// </summary>
	private int m_nSMarketFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_SMarket);
	private int m_nCardFlag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
	private int m_iMarketCsvID = 0;

	//tip offset from finger when pressed a item
	private float m_kTipHOffset = 400.0f;
	private float m_kTipVOffset = 30.0f;
	private float m_PressDate = Time.time;

	/// <summary>
	/// Three x positions for the bottom buttons. The refresh buttons shift one slot right when the
	/// goods list button takes the first slot.
	/// </summary>
	private float[] m_vBtnPos = new float[] { -269.359f, -136.2927f, -3.428612f };
    private Vector3 m_vInitPos;
    private Vector4 m_vInitCenter;
	private bool bIsTexLoad = false;
	void Update()
	{
		if(m_nCardFlag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag())
		{
			refreshResLeft(true);
			m_nCardFlag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
		}
		else
		{
			refreshResLeft(false);
		}
			
		// The background is hidden while its texture loads, and it is shown and sized here on the
		// first frame it reports being loaded.
		if(!m_bBgLoaded && m_kBackground.m_bLoaded)
		{
			m_kBackground.MakePixelPerfect();
			m_kBackground.gameObject.SetActive(true);
			m_bBgLoaded = true;
		}

		var nNew = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_SMarket);
		if(m_nSMarketFlag == nNew)
		{
			return;
		}

		m_iMarketCsvID = Singleton<SYSSMarket>.Instance().GetSMarketID();
        RefreshUI();

        m_nSMarketFlag = nNew;
	}

	/// <summary>
	/// When canDuplicate is true, returns the stock IDs in slot order and skips IDs with no table
	/// row. Otherwise it walks the market's drop bags up to the first 0 entry and keeps only the
	/// first item of each class and type pair. The pair is keyed as class*100000+type, so class 3
	/// type 12 becomes 300012.
	/// </summary>
	List<int> getItemList(bool canDuplicate)
	{
		var items = new List<int>();

		var stMarket = Singleton<SYSSMarket>.Instance().GetSMarket();
		if(stMarket == null)
		{
			return items;
		}

		if(canDuplicate)
		{
			for(var i = 0; i < stMarket.m_iItemCount; i++)
			{
				var csv = CSVSMarketItem.Instance().GetItem(stMarket.m_arrItems[i]);
				if(csv == null)
				{
					continue;
				}
				items.Add(csv.id);
			}
		}
		else
		{
			var csv = CSVSMarket.Instance().GetItem(stMarket.m_iCsvID);
			var types = new Dictionary<int, int>();
			for(int i = 0; i < csv.nDropBag.Length; i++)
			{
				if(csv.nDropBag[i] == 0)
				{
					break;
				}

				foreach(var byID in CSVSMarketBag.Instance().m_kItems.Values)
				{
					if(byID.nEntry == csv.nDropBag[i])
					{
						var stMarketItem = CSVSMarketItem.Instance().GetItem(byID.nItemID);
						if(stMarketItem != null)
						{
							if(!types.ContainsKey(stMarketItem.nItemClass * 100000 + stMarketItem.nItemType))
							{
								types[stMarketItem.nItemClass * 100000 + stMarketItem.nItemType] = 1;
								items.Add(stMarketItem.id);
							}
						}
					}
				}
			}
		}

		return items;
	}

	void OnOpenGoodsList(GameObject go)
	{
		m_panelType = UISMarketItem.EPanelType.EPT_SHOW_LIST;
		RefreshUI();
	}

	void OnRefresh(GameObject go)
	{
		int moneyIndex = 0;
		// Button 2 uses the second entry of the refresh cost arrays, and every other sender uses
		// the first.
		if(go == m_kRefreshBtn2)
		{
			moneyIndex = 1;
		}
		var csvMarket = CSVSMarket.Instance().GetItem(m_iMarketCsvID);
		if(csvMarket == null)
		{
			return;
		}
		int money = csvMarket.attRefreshClass[moneyIndex];
		int price = csvMarket.attPriceCount[moneyIndex];
		int num = SYSInfoSystem.Instance().GetResourceNum((ERewardType)money);

		//money is not enough
		if(num < price)
		{
			string UILOG = SYSInfoSystem.Instance().GetResourceName((ERewardType)money) + ConstString.UI_NOT_ENOUGH + "!";
			SYSInfoSystem.Instance().AddUIMessageNotice(UILOG);
			return;
		}


		string content = String.Format(ConstString.UI_Smarket_Refresh_Confirm, SYSInfoSystem.Instance().GetResourceName((ERewardType)money) + "x" + price);
		GameObject uiCfm = Singleton<UIManager>.Instance().ShowConfirmAskUI(content);
		// Moves the dialog one unit toward negative z relative to its spawn position.
		uiCfm.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);
		uiCfm.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += () =>
		{
			Singleton<SYSSMarket>.Instance().RefreshSMarket(csvMarket.id, moneyIndex);
		};
	}

	void OnClose(GameObject go)
	{
		// In list mode, closing returns to the normal stock view instead of closing the screen.
		if(m_panelType == UISMarketItem.EPanelType.EPT_NORMAL)
		{
			Singleton<UIManager>.Instance().CloseSMarketUI();
		}
		else
		{
			m_panelType = UISMarketItem.EPanelType.EPT_NORMAL;
			RefreshUI();
		}
	}

	void Awake()
	{
		m_panelType = UISMarketItem.EPanelType.EPT_NORMAL;
		UIEventListener.Get(m_kOpenGoodsAll).onClick += OnOpenGoodsList;
		UIEventListener.Get(m_kRefreshBtn).onClick += OnRefresh;
		UIEventListener.Get(m_kRefreshBtn2).onClick += OnRefresh;
		UIEventListener.Get(m_kClostBtn).onClick += OnClose;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;

        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            m_klabPrivilege.lineWidth = 400;
        }
    }

	/// <summary>
	/// With forceRefresh false, which is how Update calls it on frames where the card flag has not
	/// changed, a market that shows the ERT_FEMALE resource keeps its old text. Other resources are
	/// rewritten every frame.
	/// </summary>
	void refreshResLeft(bool forceRefresh = true)
	{
		var csvMarket = CSVSMarket.Instance().GetItem(m_iMarketCsvID);
		if(csvMarket == null)
		{
			return;
		}

		if(!forceRefresh && csvMarket.nShowClass == (int)ERewardType.ERT_FEMALE)
		{
			return;
		}

		m_kLeftValue.text = SYSInfoSystem.Instance().GetResourceName((ERewardType)csvMarket.nShowClass, csvMarket.nShowType) + ConstString.UI_Left
			+ ": " + "[fed655]"
			+ SYSInfoSystem.Instance().GetResourceNum((ERewardType)csvMarket.nShowClass, csvMarket.nShowType);
	}

	void refreshMisc()
	{

		var csvMarket = CSVSMarket.Instance().GetItem(m_iMarketCsvID);
		if(csvMarket == null)
		{
			return;
		}

		m_kMarketTitle.text = csvMarket.strName;
		refreshResLeft(true);

		if(!bIsTexLoad)
		{

		var stMarket = Singleton<SYSSMarket>.Instance().GetSMarket();
		if(stMarket != null)
		{
			// An open activity replaces the normal background with the activity image.
			string strBGTex = csvMarket.strBackground;
			if(stMarket.m_bActivityOpen)
				strBGTex = csvMarket.strActivityIcon;
			m_kBackground.gameObject.SetActive(false); 
			m_bBgLoaded = false;

			if(strBGTex != null && strBGTex.Length > 0)
				RenderUtility.LoadUITexture(m_kBackground, strBGTex, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		}
		}


		// The goods list button appears only in normal mode and only for markets whose table
		// enables it.
		m_kOpenGoodsAll.gameObject.SetActive(m_panelType == UISMarketItem.EPanelType.EPT_NORMAL && csvMarket.nShowItemList != 0);

		if(m_kOpenGoodsAll.gameObject.activeSelf)
		{
			m_kOpenGoodsAll.gameObject.GetComponentInChildren<UILabel>().text = ConstString.UI_GOODS_LIST;
			m_kRefreshBtn.gameObject.transform.localPosition = new Vector3(m_vBtnPos[1], -226.7781f, 0.0f);
			m_kRefreshBtn2.gameObject.transform.localPosition = new Vector3(m_vBtnPos[2], -226.7781f, 0.0f);
		}
		else
		{
			m_kRefreshBtn.gameObject.transform.localPosition = new Vector3(m_vBtnPos[0], -226.7781f, 0.0f);
			m_kRefreshBtn2.gameObject.transform.localPosition = new Vector3(m_vBtnPos[1], -226.7781f, 0.0f);
		}
		

		if(m_panelType == UISMarketItem.EPanelType.EPT_NORMAL)
		{
			if( csvMarket.attRefreshClass[0] != 0 ) 
			{
				m_kRefreshBtn.gameObject.SetActive(true);
				m_kRefreshBtn.gameObject.GetComponentInChildren<UILabel>().text 
					= String.Format(ConstString.UI_REFRESH, 
					SYSInfoSystem.Instance().GetResourceName((ERewardType)csvMarket.attRefreshClass[0]));
			}
			else
			{
				m_kRefreshBtn.gameObject.SetActive(false);
			}

			if( csvMarket.attRefreshClass[1] != 0 ) 
			{
				m_kRefreshBtn2.gameObject.SetActive(true);
				m_kRefreshBtn2.gameObject.GetComponentInChildren<UILabel>().text 
					= String.Format(ConstString.UI_REFRESH, 
					SYSInfoSystem.Instance().GetResourceName((ERewardType)csvMarket.attRefreshClass[1]));
			}
			else
			{
				m_kRefreshBtn2.gameObject.SetActive(false);
			}
		}
		else
		{
			m_kRefreshBtn.gameObject.SetActive(false);
			m_kRefreshBtn2.gameObject.SetActive(false);
		}
	}

	public void RefreshUI()
	{
		refreshMisc();

		var stMarket = Singleton<SYSSMarket>.Instance().GetSMarket();
		if(stMarket == null)
			return;
		
		// Normal mode asks for the stock as it stands, with duplicates. List mode asks for the
		// deduplicated catalog.
		var items = getItemList(m_panelType == UISMarketItem.EPanelType.EPT_NORMAL);

		var kMarketData = new List<object>();
		for (int i = 0; i < items.Count; i++)
		{
			var csvItemID = items[i];
			var csv = CSVSMarketItem.Instance().GetItem(csvItemID);
			if(csv == null)
			{
				// Stops at the first item with no table row, so later items are not shown.
				break;
			}
			UISMarketItem.MarketItemData kData = new UISMarketItem.MarketItemData();
			kData.panelType = m_panelType;
			kData.iPos = i;
			kData.iCsvID = csvItemID;
			// In normal mode the buy count is read from the stock slot with the same position, and
			// catalog entries always start at zero.
			kData.iBuyCount = (m_panelType == UISMarketItem.EPanelType.EPT_NORMAL) ? stMarket.m_arrBuyCount[i] : 0;
			kData.fDiscount = stMarket.m_fDiscount;
			kData.iMarketID = m_iMarketCsvID;
			kMarketData.Add(kData);
		}


		m_kDragPanel.SetData(kMarketData);

        //是不是工会
        sanguoprotocol.SCGuildMemberInfo stMember = Singleton<SYSGuild>.Instance().GetMemberInfo();

        // Without guild membership data the privilege label keeps its current state.
        if ((stMember == null) || (stMember.member_self == null))
        {
            return;
        }

        var iTitle = (int)stMember.member_self.title;

        //代表是工会商城 && 会员
        if (iTitle > 0
            && m_iMarketCsvID == 2)
        {
            m_klabPrivilege.gameObject.SetActive(true);
        }
        else
        {
            m_klabPrivilege.gameObject.SetActive(false);
        }

	}

    private void OnHelp(GameObject kGo)
    {
        // Help pages are laid out in the same order as the market IDs, so the page is offset from
        // UI_HELP_MS_COMMERCIAL by how far this ID lies past MK_POINT.
        GameObject go = Singleton<UIManager>.Instance().ShowHelpUI((UIHelp.HelpItem)((int)UIHelp.HelpItem.UI_HELP_MS_COMMERCIAL + m_iMarketCsvID - (int)SYSSMarket.Market.MK_POINT));
        if (go != null)
        {
            go.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);
        }
    }

	/// <summary>
	/// Stores the ID and requests that market's data, then redraws at once with whatever data is
	/// already cached. Update redraws again if the market dirty flag later changes.
	/// </summary>
	public void SetMarketID(int id)
	{
		m_iMarketCsvID = id;
		Singleton<SYSSMarket>.Instance().QuerySMarket(id);
		refreshResLeft(true);
		RefreshUI();
	}
}
