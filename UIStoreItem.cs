/*
 * Shows one store entry and turns a click into a purchase request. The entry is either in-game
 * goods bought with money or a recharge item. A caller fills the visuals through SetItem or
 * SetDiamondItem, plus SetTitle, SetGoodType and SetExtraParam, and sets the index and goods kind
 * with SetParam. On click, a confirm dialog routes to OnSendPayRequest. For recharge items only,
 * Update watches the recharge-back data flag and re-runs _refreshRechargeBack, which switches one
 * of two overlay marks on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sanguoprotocol;
using UnityEngine;

public class UIStoreItem : MonoBehaviour
{
	public UITexture m_kTitle;
	public UITexture m_kTopDiamondIcon;
	public UITexture m_kExtra;

	public UITexture m_kCenter;
	public UITexture m_kPrice;
	public UITexture m_kDiamondIcon;

	public UITextureNumber m_kTextureNumberPrice;
	public UITextureNumber m_kTextureNumberTitle;

    public UITexture m_kTextureRechargeBackFirst;
    public UITexture m_kTextureRechargeBack;

    /// <summary>
    /// Shop index sent with every purchase request. For game goods it is also the CSVShop row and
    /// the key checked against the used-goods list.
    /// </summary>
    public Int32 m_nIndex = -1;
	public Int32 m_nType = -1;
    /// <summary>
    /// Last recharge-back data flag seen by Update. It starts at -1, so the first Update of a
    /// recharge item refreshes unless the data flag is also -1.
    /// </summary>
    public Int32 m_iRechargeDirtyFlag = -1;

	/// <summary>
	/// Defaults to true, so until SetParam passes false, Update never refreshes recharge marks and
	/// purchases take the in-game path.
	/// </summary>
	Boolean m_bGameGoods = true;

	void Awake()
	{
		if (m_kTitle != null)
		{
			m_kTitle.gameObject.SetActive(false);
		}
		if (m_kExtra != null)
		{
			m_kExtra.gameObject.SetActive(false);
		}
        if (m_kCenter != null)
        {
            m_kCenter.gameObject.SetActive(false);
        }
        if (m_kPrice != null)
        {
            m_kPrice.gameObject.SetActive(false);
        }

		m_kTopDiamondIcon.gameObject.SetActive(true);
		m_kDiamondIcon.gameObject.SetActive(false);
		m_kTextureNumberPrice.gameObject.SetActive(false);
		m_kTextureNumberTitle.gameObject.SetActive(false);
        m_kTextureRechargeBackFirst.gameObject.SetActive(false);
        m_kTextureRechargeBack.gameObject.SetActive(false);

		// The Japanese layout uses a fixed position and 0.8 scale. The Vietnamese one adds 6 units
		// to the prefab's own x, so the shift is relative rather than absolute.
		switch (Singleton<SdkInterface>.Instance().Data.Language)
		{
			case RegionLanguage.CR_Japanese:
                m_kTextureNumberTitle.transform.localPosition = new Vector3(15f, 120f, -3f);
                m_kTextureNumberTitle.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				break;

			case RegionLanguage.Vietnam:
				m_kTextureNumberTitle.transform.localPosition += new Vector3(6f, 0f, 0f);
				break;
		}
	}

	void Update()
	{
        Int32 iDataVersion = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_RechargeBackAsset);
        // Runs only for recharge items, and only when the data flag has changed since the last
        // refresh.
        if (m_iRechargeDirtyFlag != iDataVersion && m_bGameGoods == false)
        {
            _refreshRechargeBack();
            m_iRechargeDirtyFlag = iDataVersion;
        }
	}

	private void loadTexture(UITexture uiTexture, String texturePath)
	{
		// A null target or path returns without hiding anything, so the widget keeps its current
		// state. A successful load always activates the widget.
		if (uiTexture == null || texturePath == null)
		{
			return;
		}

		RenderUtility.LoadUITexture(uiTexture, texturePath, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		uiTexture.gameObject.SetActive(true);		
	}

	public void SetCenterTexture(String spriteCenter)
	{
		loadTexture(m_kCenter, spriteCenter);	
	}

	public void SetParam(Int32 index, Boolean bGameGoods)
	{
		m_bGameGoods = bGameGoods;
		m_nIndex = index;
	}

	public void SetGoodType(Int32 type)
	{
		m_nType = type;
		// m_nType is stored before this check, so the type still reaches purchase requests when no
		// top icon is wired.
		if (m_kTopDiamondIcon == null)
		{
			return;
		}
		// Card rewards show no top icon. Every other type shows the resource texture that the info
		// system maps to that type.
		if (m_nType != (Int32)ERewardType.RT_Card)
		{
            loadTexture(m_kTopDiamondIcon, SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)m_nType, 0));
			m_kTopDiamondIcon.gameObject.SetActive(true);
		}
		else
		{
			m_kTopDiamondIcon.gameObject.SetActive(false);
		}
	}

	public void SetItem(String spriteCenter, Int32 nTitleNumber, Int32 nPriceNumber, Int32 nExtraNum = 0)
	{
		// The extra mark is hidden first, and SetExtraNumber shows it again only when nExtraNum is
		// above zero.
		if (m_kExtra != null)
		{
			m_kExtra.gameObject.SetActive(false);
		}

		// The center texture must load before MakePixelPerfect, so that the sizes come from the
		// new texture.
		SetCenterTexture(spriteCenter);

		MakePixelPerfect();

		// The gap values are passed to the number widgets' SetNumber. The price uses a wider
		// negative gap than the title.
		SetTitleNumber(nTitleNumber, -0.24f);

		SetPriceNumber(nPriceNumber, -0.45f);
		SetExtraNumber(nExtraNum, -0.2f);
	}

	/// <summary>
	/// Like SetItem, but the price is a named image instead of digits, and the money icon stays
	/// hidden.
	/// </summary>
	public void SetDiamondItem(String spriteCenter, Int32 nTitleNumber, String priceIconName)
	{
		if (m_kExtra != null)
		{
			m_kExtra.gameObject.SetActive(false);
		}

		SetCenterTexture(spriteCenter);

		MakePixelPerfect();

		SetTitleNumber(nTitleNumber, -0.24f);

		SetPriceIcon(priceIconName);
	}

	public void SetTitle(String spriteTitle)
	{
		if (m_kTitle != null)
		{
			loadTexture(m_kTitle, "UI/Store/" + spriteTitle);
			m_kTitle.gameObject.SetActive(true);			

			// A title image takes the place of the top icon.
			m_kTopDiamondIcon.gameObject.SetActive(false);			
		}
	}

	public void SetExtraParam(String spriteExtra)
	{
		if (m_kExtra == null)
		{
			return;
		}

		// An empty name hides the extra mark. Any other name loads it from UI/Store/ and re-runs
		// pixel-perfect sizing.
		if (spriteExtra != String.Empty)
		{
			m_kExtra.gameObject.SetActive(true);
			loadTexture(m_kExtra, "UI/Store/" + spriteExtra);
			MakePixelPerfect();
		}
		else
		{
			m_kExtra.gameObject.SetActive(false);
		}
	}

	public void SetEnable(Boolean bEnable)
	{
		Color normalColor = Color.white;
		Color grayColor = Color.gray;

		Color color;
		if (bEnable)
		{
			color = normalColor;
		}
		else
		{
			color = grayColor;
		}

		// Turning off the collider is what blocks OnClick on a disabled entry. The color change
		// only shows that state.
		this.GetComponent<BoxCollider>().enabled = bEnable;

		UILabel[] allLabel = gameObject.GetComponentsInChildren<UILabel>();
        foreach (var item in allLabel)
        {
			item.color = color;
		}

		UISprite[] allSprite = gameObject.GetComponentsInChildren<UISprite>();

		foreach (var item in allSprite)
		{
			item.color = color;
		}

		UITexture[] all = gameObject.GetComponentsInChildren<UITexture>();
		foreach (var item in all)
		{
			item.color = color;
		}

		// The two number widgets are tinted through their own SetColor, and the top icon is set
		// again after the child sweep.
		m_kTextureNumberPrice.SetColor(color);
		m_kTextureNumberTitle.SetColor(color);
		m_kTopDiamondIcon.color = color;
	}

	private void MakePixelPerfect()
	{
		if (m_kTitle != null)
		{
			m_kTitle.MakePixelPerfect();
		}
		if (m_kExtra != null)
		{
			m_kExtra.MakePixelPerfect();
		}
		if (m_kCenter != null)
		{
			m_kCenter.MakePixelPerfect();
		}
	}

	void OnClick()
	{
		// Opening the dialog does not start the purchase. OnSendPayRequest runs only if the user
		// confirms, and cancel just closes the dialog.
		GameObject goAskUI = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Store_Comfirm);
		goAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnSendPayRequest;
		goAskUI.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
	}

	void OnCloseAskUI()
	{
		Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
	}

	void OnSendPayRequest()
	{
        // Game goods are checked in order: already bought, shop row present, enough money. Each
        // failure shows a notice or returns before anything is sent.
        if (m_bGameGoods)
        {
            if (Singleton<SYSShopSystem>.Instance().GetUsedGoods().Contains(m_nIndex))
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.BoughtAlready);
                return;
            }

            CSVShop.Item shopItem = CSVShop.Instance().GetItem(m_nIndex);
            if (shopItem == null)
            {
                return;
            }

            if (SYSInfoSystem.Instance().GetMoney() < shopItem.nPrice)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.MoneyNotEnough);
                return;
            }
        }

        GameEvent gameEvent = new GameEvent();
        // The request payload is [m_nIndex, m_nType], in that order.
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_nIndex);
        gameEvent.intparam.Add(m_nType);

        //Send
        if (m_bGameGoods)
        {
            // Card purchases are refused once the card count reaches MAX_CARD_COUNT - 50. With a
            // limit of 300, for example, buying is refused from 250 cards upward.
            if (m_nType == (Int32)ERewardType.RT_Card && Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count >= SYSCardSystem.MAX_CARD_COUNT - 50)
            {
                Singleton<UIManager>.Instance().ShowMessageUI(ConstString.CardCopiesFull);
                return;
            }

            Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_REQ_SHOP_BUY);
			// For game goods the wait call comes after the send. In the recharge branch it comes
			// before.
			Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForEvent(23, 0.0f, 5.0f);
        }
        else
        {
            Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(7006, 0.0f, 5.0f);

            SdkSource channelType = Singleton<SdkInterface>.Instance().Data.ChannelType;
            // For these channel types the request carries 9999 instead of the entry's own index.
            if (channelType == SdkSource.SelteNor_English_ThirdParty
                || channelType == SdkSource.SelteNor_English_GooglePlay
                || channelType == SdkSource.SelteNor_Thailand_GooglePlay
                || channelType == SdkSource.SelteNor_Thailand_ThirdParty
                || channelType == SdkSource.SelteNor_Vietnam_GooglePlay)
            {
                Singleton<SYSShopSystem>.Instance().SendBuyMoneyReq(9999, 1, " ");
            }
            else
            {
                Singleton<SYSShopSystem>.Instance().SendBuyMoneyReq(m_nIndex, 1, " ");
            }
        }
	}

	void SetTitleNumber(Int32 nNumber, float fGapPercent)
	{
		if (m_kTextureNumberTitle != null)
		{
			m_kTextureNumberTitle.SetNumber(nNumber, fGapPercent);
			m_kTextureNumberTitle.gameObject.SetActive(true);
		}
	}

	void SetPriceNumber(Int32 nNumber, float fGapPercent)
	{
		if (m_kTextureNumberPrice != null)
		{
			m_kTextureNumberPrice.SetNumber(nNumber, fGapPercent);
			m_kTextureNumberPrice.gameObject.SetActive(true);
		}
		// A price shown in digits is paired with the money-type icon.
		if (m_kDiamondIcon != null)
		{
            loadTexture(m_kDiamondIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
			m_kDiamondIcon.gameObject.SetActive(true);
		}
	}

	void SetPriceIcon(String iconName)
	{
		if(m_kPrice != null)
		{
			loadTexture(m_kPrice, "UI/Store/" + iconName);
			m_kPrice.gameObject.SetActive(true);
		}
		
		// The money icon is loaded, but it stays hidden when the price is an image.
		if (m_kDiamondIcon != null)
		{			
            loadTexture(m_kDiamondIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
			m_kDiamondIcon.gameObject.SetActive(false);
		}
	}

	void SetExtraNumber(Int32 nNumber, float fGapPercent)
	{
		if (m_kExtra != null)
		{
			// Only the visibility of the extra mark depends on nNumber. The number itself is not
			// drawn here.
			if (nNumber > 0)
			{
				m_kExtra.gameObject.SetActive(true);
			}
			else
			{
				m_kExtra.gameObject.SetActive(false);
			}
		}
	}

    public void _refreshRechargeBack()//需要刷新的时候
    {
        // Both marks are cleared first, so missing asset data leaves none shown.
        m_kTextureRechargeBackFirst.gameObject.SetActive(false);
        m_kTextureRechargeBack.gameObject.SetActive(false);

        SCRechargeBackAsset scRechargeBackAsset = PlayerData.Instance().GetDataObject<SCRechargeBackAsset>(DataTypeIndex.DTI_RechargeBackAsset);
        if (scRechargeBackAsset == null)
            return;

        SYSAcivityBase pSYSAcivityBase = Singleton<SYSActivitySystem>.Instance().GetAcivity(scRechargeBackAsset.iFirstActivityID);

        // If the first activity exists and is open, and the player has not recharged, only the
        // first-time mark is shown. Otherwise the normal recharge-back activity decides per entry
        // index.
        if (pSYSAcivityBase != null && scRechargeBackAsset.bRecharged == false && pSYSAcivityBase.IsOpen() == true)//！重要理财没买
        {
            m_kTextureRechargeBackFirst.gameObject.SetActive(true);
            return;
        }
        else
        {
            SYSActivityNormalRechargeBack pNormalRechargeBack = (SYSActivityNormalRechargeBack)Singleton<SYSActivitySystem>.Instance().GetAcivity(scRechargeBackAsset.iAcitivityID);
            if (pNormalRechargeBack != null && pNormalRechargeBack.IsOpen() == true)
            {
                m_kTextureRechargeBack.gameObject.SetActive(pNormalRechargeBack.CanRechargeBack(this.m_nIndex));
            }
        }
    }
}
