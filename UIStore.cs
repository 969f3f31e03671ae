/*
 * Builds and runs an in-game store screen with tabs for diamonds, card souls, tech power, tokens
 * and gear, a redeem-key form, and a first-recharge offer. Start wires every button and fills each
 * tab's scrolling list from the shop tables, cloning one template item per matching row, then
 * opens the diamond tab. A tab click hides every list and every tab highlight, then shows the
 * chosen pair. Each frame, Update compares a player-data dirty flag with its cached value. When
 * the flag changes it greys out or restores bought goods and recounts the tech-power purchases
 * left; Update also watches the first-recharge state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

public class UIStore : MonoBehaviour
{
    /// <summary>
    /// Hides the tab highlight objects and the redeem panel before Start runs, so no tab looks
    /// selected until the default diamond tab is chosen.
    /// </summary>
    void Awake()
    {
        m_kTabDiamond.SetActive(false);
        m_kTabToken.SetActive(false);
        m_kTabTechPower.SetActive(false);
        m_kTabRedeemKey.SetActive(false);
        m_kTabCardsoul.SetActive(false);
        m_kPanelRedeemKey.SetActive(false);
    }

    /// <summary>
    /// The gear shop is gated by function-open id 25. When that function is closed, the tab button
    /// is hidden and no gear items are built, so the gear list stays empty and SetUsedGoods finds
    /// nothing in it.
    /// </summary>
    private void InitGearPanel()
    {
        //齿轮相关
        if(SYSInfoSystem.Instance().IsOpened(25) == false)
        {
            m_kBtnGear.SetActive(false);
            return;
        }
        m_kBtnGear.SetActive(true);

        // Variant 1 of the texture name is the icon on each list item, and variant 0, loaded just
        // below, goes on the tab button. The tech-power and token panels split their icons the
        // same way.
        string strIcon = SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Gear, 1);

        m_kPanelControlGear.gameObject.SetActive(true);
        RenderUtility.LoadUITexture(m_kBtnGear.GetComponentInChildren<UITexture>(),
            SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Gear, 0),
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        // Walks every shop row and keeps only gear rows. Each kept row gets one clone of
        // m_kBaseItem, tagged with the row's dictionary key so that SetUsedGoods can match it
        // later. A null clone, or one without UIStoreItem, is skipped.
        foreach(KeyValuePair<int, CSVShop.Item> kPair in CSVShop.Instance().m_kItems)
        {
            CSVShop.Item item = kPair.Value;
            if (item.nType != (int)ShopType.ST_Gear)
                continue;

            // AddItemToClip returns null when its list has no UIGrid assigned, which the checks
            // below absorb.
            GameObject kGo = m_kPanelControlGear.AddItemToClip(m_kBaseItem);
            UIStoreItem uiItem = null;
            

            if(kGo != null)
            {
                uiItem = kGo.GetComponent<UIStoreItem>();
            }
            if(uiItem == null)
            {
                continue;
            }
            // The second argument is true for shop-table goods here and false for diamond rows.
            uiItem.SetParam(kPair.Key, true);
            uiItem.SetItem(strIcon, item.nCount, item.nPrice);
            uiItem.SetGoodType((int)ERewardType.RT_Gear);
        }
    }

    /// <summary>
    /// Fills the diamond list from the money table, filtered to the current SDK platform. It then
    /// decides whether the list clip or a single buy button is shown.
    /// </summary>
    private void InitDiamondPanel()
    {
        string center_icon = string.Empty;
        string extra_icon = string.Empty;

        m_kPanelControlDiamond.gameObject.SetActive(true);
        RenderUtility.LoadUITexture(m_kBtnDiamond.GetComponentInChildren<UITexture>(),
            SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0),
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        // In the editor, the inspector field SDKType (default 101) supplies the platform type. On
        // devices the type comes from the SDK data.
        int sdkType = Application.isEditor ? 
                      SDKType :
                      (int)(Singleton<SdkInterface>.Instance().Data.SdkType);

        string log = sdkType + " ids:";

        foreach (KeyValuePair<int, CSVShopMoney.Item> kPair in CSVShopMoney.Instance().m_kItems)
        {
            CSVShopMoney.Item kItem = kPair.Value;
            log += " " + kItem.id;
        
            // Rows with iIsLunaCard equal to 1 are never listed. Rows whose nPlatformType differs
            // from sdkType are dropped too.
            if(kItem.iIsLunaCard == 1)
                continue;
            if (kItem.nPlatformType != sdkType)
                continue;
        
            GameObject kGo = m_kPanelControlDiamond.AddItemToClip(m_kBaseItem);
            UIStoreItem uiItem = null;
        
            if (kGo != null)
            {
                uiItem = kGo.GetComponent<UIStoreItem>();
            }
            if (uiItem == null)
            {
                continue;
            }

            center_icon = kItem.sCenterIcon;
            // Any extra-icon text containing the substring null, for example "null" or "null_tex",
            // means no bonus badge and is sent as empty. extra_icon is set on every pass, so one
            // row's badge never carries over to the next row.
            if (!kItem.sExtraIcon.Contains("null"))
            {
                extra_icon = kItem.sExtraIcon;
            }
            else
            {
                extra_icon = string.Empty;
            }

            uiItem.SetParam(kItem.id, false);
            // Japanese shows the full nMoneyValue. Other languages show the amount without the
            // bonus: for example, nMoneyValue 330 with nExtraMoney 30 shows 300.
            switch (Singleton<SdkInterface>.Instance().Data.Language)
            {
                // the language_jp not include the exMoney
                case RegionLanguage.CR_Japanese:
                    {
                        uiItem.SetDiamondItem(center_icon, kItem.nMoneyValue, kItem.sPriceIcon);
                        break;
                    }
                default:
                    {
                        uiItem.SetDiamondItem(center_icon, kItem.nMoneyValue - kItem.nExtraMoney, kItem.sPriceIcon);
                        break;
                    }
            
            }
            uiItem.SetExtraParam(extra_icon);
            uiItem.SetGoodType((int)ERewardType.RT_Money);
        }

        // If the current SDK type is in m_arrBuyButtonSdkType, the list clip is hidden even though
        // its items were built. For the three listed channel types, a separate buy button handled
        // by OnShowDiamondClip is shown. The loop stops at the first match.
        for (int i = 0; i < m_arrBuyButtonSdkType.Length; ++i )
        {
            if(m_arrBuyButtonSdkType[i] == (int)Singleton<SdkInterface>.Instance().Data.SdkType)
            {
                if(Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_HMT ||
                   Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_HMT_ThirdParty ||
                   Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_HMT_Gash)
                {
                    m_kBtnShowBuyDiamond.SetActive(true);
                }
                m_kPanelClip.SetActive(false);
                break;
            }
        }
    }

    /// <summary>
    /// Builds the card-soul list. Each shop row's nCount is a key into CSVShopFushang, and that
    /// entry's nCardID names the card whose quality picks the frame and background art.
    /// </summary>
    private void InitCardSoulPanel()
    {
        // Indexes 0 to 3 match card quality 1 to 4. kBack holds the title frame names and kResBack
        // the background icon paths.
        string[] kBack = new string[] { 
                                        "icon_cardname_01_tex",
                                        "icon_cardname_02_tex",
                                        "icon_cardname_03_tex",
                                        "icon_cardname_04_tex"
        };

        string[] kResBack = new string[] { 
                                        "Common/ResouceIcon/Big/icon_rich_01_tex",
                                        "Common/ResouceIcon/Big/icon_rich_02_tex",
                                        "Common/ResouceIcon/Big/icon_rich_03_tex",
                                        "Common/ResouceIcon/Big/icon_rich_04_tex"
        };

        string backIcon = null;
        string resBackIcon = null;
        m_kPanelControlCardsoul.gameObject.SetActive(true);
        RenderUtility.LoadUITexture(m_kBtnCardsoul.GetComponentInChildren<UITexture>(),
            SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_CardSoul, 0),
            RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        foreach(KeyValuePair<int, CSVShop.Item> kPair in CSVShop.Instance().m_kItems)
        {
            CSVShop.Item item = kPair.Value;
            if(item.nType != (int)ShopType.ST_CardSoul)
                continue;

            GameObject kGo = m_kPanelControlCardsoul.AddItemToClip(m_kBaseItem);
            UIStoreItem uiItem = null;

            if(kGo != null)
            {
                uiItem = kGo.GetComponent<UIStoreItem>();
            }
            if(uiItem == null)
            {
                continue;
            }

            // Reset for every row, so a card whose quality falls outside 1 to 4 gets null icons
            // rather than the previous row's icons.
            backIcon = null;
            resBackIcon = null;
            CSVShopFushang.Item fushangItem = CSVShopFushang.Instance().GetItem(item.nCount);
            if (fushangItem == null)
                continue;
            CSVCard.Item card = CSVCard.Instance().GetItem(fushangItem.nCardID);
            if (card == null)
                continue;
            switch(card.nQuality)
            {
                case 1:
                    {
                        backIcon = kBack[0];
                        resBackIcon = kResBack[0];
                        break;
                    }
                case 2:
                    {
                        backIcon = kBack[1];
                        resBackIcon = kResBack[1];
                        break;
                    }
                case 3:
                    {
                        backIcon = kBack[2];
                        resBackIcon = kResBack[2];
                        break;
                    }
                case 4:
                    {
                        backIcon = kBack[3];
                        resBackIcon = kResBack[3];
                        break;
                    }
            }
            uiItem.SetParam(item.id, true);
            uiItem.SetGoodType((int)ERewardType.RT_CardSoul);
            // The shown amount comes from the bundle entry's nCount, because the shop row's own
            // nCount was used as the bundle key.
            uiItem.SetItem(resBackIcon, fushangItem.nCount, item.nPrice);
            uiItem.SetTitle(backIcon);
        }
    }

    /// <summary>
    /// Builds the tech-power list and counts every tech-point row in m_nTechGoodsCount.
    /// UpdateStoreItems treats that count as the total purchasable before subtracting used goods.
    /// </summary>
    private void InitTechPowerPanel()
    {
        string strIcon = SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_TechPower, 1);

        m_kPanelControlTechPower.gameObject.SetActive(true);
        RenderUtility.LoadUITexture(m_kBtnTechPower.GetComponentInChildren<UITexture>(), 
                                    SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_TechPower, 0),
                                    RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        foreach(KeyValuePair<int, CSVShop.Item> kPair in CSVShop.Instance().m_kItems)
        {
            CSVShop.Item item = kPair.Value;
            if(item.nType != (int)ShopType.ST_TechPoint)
                continue;
            // Counted before the clone is made, so a row whose clone fails still adds to the
            // total.
            m_nTechGoodsCount++;
            GameObject kGo = m_kPanelControlTechPower.AddItemToClip(m_kBaseItem);
            UIStoreItem uiItem = null;

            if(kGo != null)
            {
                uiItem = kGo.GetComponent<UIStoreItem>();
            }

            if(uiItem == null)
            {
                continue;
            }
            uiItem.SetParam(kPair.Key, true);
            uiItem.SetItem(strIcon, item.nCount, item.nPrice);
            uiItem.SetGoodType((int)ERewardType.RT_TechPower);
        }
    }

    /// <summary>
    /// Builds the token list the same way as the gear and tech-power lists, keeping only token
    /// rows.
    /// </summary>
    private void InitTokenPanel()
    {
        string strIcon = SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Junling, 1);

        RenderUtility.LoadUITexture(m_kBtnToken.GetComponentInChildren<UITexture>(),
                                    SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Junling, 0),
                                    RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        m_kPanelControlToken.gameObject.SetActive(true);
        foreach(KeyValuePair<int, CSVShop.Item> kPair in CSVShop.Instance().m_kItems)
        {
            CSVShop.Item item = kPair.Value;
            if(item.nType != (int)ShopType.ST_Junling)
                continue;

            GameObject kGo = m_kPanelControlToken.AddItemToClip(m_kBaseItem);
            UIStoreItem uiItem = null;

            if(kGo != null)
            {
                uiItem = kGo.GetComponent<UIStoreItem>();
            }

            if(uiItem == null)
            {
                continue;
            }

            uiItem.SetParam(kPair.Key, true);
            uiItem.SetItem(strIcon, item.nCount, item.nPrice);
            uiItem.SetGoodType((int)ERewardType.RT_Junling);
        }
    }

    /// <summary>
    /// Only toggles the tab button. The redeem form needs no data until OnRedeemConfirm.
    /// </summary>
    private void InitRedeemKeyPanel()
    {
        m_kBtnRedeemKey.SetActive(SYSInfoSystem.Instance().IsOpened((int)FunctionOpenIndex.FOI_RedeemKey));
    }

    /// <summary>
    /// GetFirstRecharge true means the first recharge is made, as SYSAcivityFirstRecharge.IsOpen
    /// reads it: the button is hidden and loading skipped. False shows it while the offer is open.
    /// </summary>
    private void InitFirstRecharge()
    {
        // Cached here; UpdateFirstRecharge compares later reads against this value to notice a
        // change.
        m_bFirstRecharge = SYSInfoSystem.Instance().GetFirstRecharge();

        m_kTexFirstRechargeDetail.m_bLoaded = false;
        // The first loop decides the button's visibility from the runtime activity's IsOpen. The
        // loop below picks which activity's textures to load using the system's IsActivtiyOpen
        // check instead.
        if (m_bFirstRecharge == false)
        {
            //loop to find a basegb
            foreach(KeyValuePair<int, CSVActivity.Item> kPair in CSVActivity.Instance().m_kItems)
            {
                CSVActivity.Item item = kPair.Value;

                // Activities without runtime data are skipped.
                SYSAcivityBase actBase = Singleton<SYSActivitySystem>.Instance().GetAcivity(item.id);
                if(actBase == null)
                {
                    continue;
                }
                if (item.nType == (int)SYSActivitySystem.ActivityType.Activity_FirstRecharge
                    && actBase.IsOpen())
                {
                    m_kBtnFirstRecharge.SetActive(true);
                    break;
                }
            }
        }
        else
        {
            m_kBtnFirstRecharge.SetActive(false);
            return;
        }

        // Takes the first open first-recharge activity and records its id for UpdateFirstRecharge.
        // It loads the activity's detail art and button icon from UI/Activity. m_bLoadButton keeps
        // whether the icon load succeeded, so Update can retry it.
        foreach (KeyValuePair<int, CSVActivity.Item> kPair in CSVActivity.Instance().m_kItems)
        {
            CSVActivity.Item item = kPair.Value;
            if (item.nType == (int)SYSActivitySystem.ActivityType.Activity_FirstRecharge
                && Singleton<SYSActivitySystem>.Instance().IsActivtiyOpen(item.id))
            {
                m_iActivityFirstRechargeID = item.id;
                string texName = Singleton<SYSActivitySystem>.Instance().GetAcivityBaseGBTexture(m_iActivityFirstRechargeID);
                m_kTexFirstRechargeDetail.m_bLoaded = false;
                RenderUtility.LoadUITexture(m_kTexFirstRechargeDetail, System.IO.Path.Combine("UI/Activity", texName), 
                    RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                m_kTexFirstRechargeDetail.MakePixelPerfect();
                m_bLoadButton = RenderUtility.LoadUITexture(m_kTexFirstRecharge, "UI/Activity/" + item.strIcon, 
                    RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                Debug.LogError("init load icon state:" + m_bLoadButton);
                m_kTexFirstRecharge.MakePixelPerfect();
                break;
            }
        }
    }

    /// <summary>
    /// Resets the first-recharge scroll view once per opening. OnFirstRechargeClick sets
    /// m_bLoadBaseGB and clears m_bRepostion; this method then sets m_bRepostion, so later frames
    /// skip the reset until the panel is opened again.
    /// </summary>
    private void UpdateFirstRechargeClip()
    {
        if(m_bFirstRecharge && m_bLoadBaseGB && !m_bRepostion)
        {

            m_kPanelFirstRechargeClip.GetComponent<UIDraggablePanel>().ResetPosition();
            m_bRepostion = true;
        }
    }

    /// <summary>
    /// Hides every list and the redeem panel. Each tab handler calls this first and then shows only
    /// its own list.
    /// </summary>
    private void SetAllDeactive()
    {
        m_kPanelRedeemKey.SetActive(false);
        m_kPanelControlDiamond.gameObject.SetActive(false);
        m_kPanelControlCardsoul.gameObject.SetActive(false);
        m_kPanelControlTechPower.gameObject.SetActive(false);
        m_kPanelControlToken.gameObject.SetActive(false);
        m_kPanelControlGear.gameObject.SetActive(false);
    }

    /// <summary>
    /// Handlers ignore their sender, which lets the default tab be selected below by calling
    /// OnDiamondTabClick with null.
    /// </summary>
    void Start()
    {
        UIEventListener listener = UIEventListener.Get(m_kBtnCardsoul);
        listener.onClick += OnCardSoulTabClick;

        listener = UIEventListener.Get(m_kBtnDiamond);
        listener.onClick += OnDiamondTabClick;

        listener = UIEventListener.Get(m_kBtnTechPower);
        listener.onClick += OnTechTabClick;

        listener = UIEventListener.Get(m_kBtnToken);
        listener.onClick += OnTokenTabClick;

        listener = UIEventListener.Get(m_kBtnRedeemKey);
        listener.onClick += OnRedeemTabClick;

        listener = UIEventListener.Get(m_kBtnConfirm);
        listener.onClick += OnRedeemConfirm;

        listener = UIEventListener.Get(m_kBtnShowBuyDiamond);
        listener.onClick += this.OnShowDiamondClip;

        listener = UIEventListener.Get(m_kBtnFirstRecharge);
        listener.onClick += OnFirstRechargeClick;

        listener = UIEventListener.Get(m_kBtnFirstRechargeBG);
        listener.onClick += OnFirstRechargeBGClick;

        listener = UIEventListener.Get(m_kBtnGear);
        listener.onClick += OnGearTabClick;

        listener = UIEventListener.Get(m_kBtnHelp);
        listener.onClick += OnHelp;

        // Each Init call activates its list while building it. The lists stay visible until
        // OnDiamondTabClick, below, hides all but the diamond list.
        InitDiamondPanel();
        InitCardSoulPanel();
        InitTechPowerPanel();
        InitTokenPanel();
        InitRedeemKeyPanel();
        InitFirstRecharge();
        InitGearPanel();

        Singleton<UIManager>.Instance().AddTitleToPanel(m_kRootPanel, 0, false);

        // default, show diamond
        OnDiamondTabClick(null);
    }

    /// <summary>
    /// Closes the whole store screen through the UI manager; no local state is cleared here.
    /// </summary>
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_SHOP);
    }

    public UIStoreDragglePanelController m_kPanelControlDiamond;
    public UIStoreDragglePanelController m_kPanelControlCardsoul;
    public UIStoreDragglePanelController m_kPanelControlTechPower;
    public UIStoreDragglePanelController m_kPanelControlToken;
    public UIStoreDragglePanelController m_kPanelControlGear;
    public GameObject m_kBaseItem;

    public GameObject m_kPanelRedeemKey;

    public GameObject m_kTabDiamond;
    public GameObject m_kTabToken;
    public GameObject m_kTabCardsoul;
    public GameObject m_kTabTechPower;
    public GameObject m_kTabRedeemKey;
    public GameObject m_kTabGear;

    public GameObject m_kBtnDiamond;
    public GameObject m_kBtnToken;
    public GameObject m_kBtnCardsoul;
    public GameObject m_kBtnTechPower;
    public GameObject m_kBtnRedeemKey;
    public GameObject m_kBtnGear;

    public GameObject m_kBtnShowBuyDiamond;
    public GameObject m_kPanelClip;
    public GameObject m_kRootPanel;
    public GameObject m_kBtnHelp;

    //redeem key
    public UIInput m_kRedeemInputLabel;
    public GameObject m_kBtnConfirm;

    public UILabel m_kLabelTechLeft;

    /// <summary>
    /// Total of tech-point rows seen by InitTechPowerPanel. It is never reduced, because
    /// UpdateStoreItems subtracts from a local copy.
    /// </summary>
    private int m_nTechGoodsCount = 0;
    /// <summary>
    /// Cached shop-goods dirty flag. It starts at -1, so the first Update refreshes the items
    /// unless the player data also reports -1.
    /// </summary>
    private int m_nDirtyFlag = -1;
    /// <summary>
    /// The tab object last passed to ActiveTab; it is set active again when another tab is chosen.
    /// </summary>
    private GameObject m_kActiveTab;
    /// <summary>
    /// Goods ids to re-enable in the current refresh, meaning those used at the last refresh but
    /// not now. m_lDisableList holds the ids from GetUsedGoods at the last refresh.
    /// </summary>
    private List<int> m_lEnableList = new List<int>();
    private List<int> m_lDisableList = new List<int>();

    /// <summary>
    /// SDK types for which InitDiamondPanel hides the diamond list clip; it holds one entry, 500.
    /// </summary>
    private int[] m_arrBuyButtonSdkType = new int[]{500};

    /// <summary>
    /// Reactivates the previously chosen tab object and deactivates the new one; a null argument
    /// changes nothing. Every caller then runs CloseAllTap and reactivates the chosen tab, so only
    /// the chosen tab object ends up active.
    /// </summary>
    private void ActiveTab(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        if(m_kActiveTab != null)
        {
            m_kActiveTab.SetActive(true);
        }
        m_kActiveTab = go;
        m_kActiveTab.SetActive(false);
    }

    private void CloseAllTap()
    {
        m_kTabDiamond.SetActive(false);
        m_kTabCardsoul.SetActive(false);
        m_kTabTechPower.SetActive(false);
        m_kTabToken.SetActive(false);
        m_kTabRedeemKey.SetActive(false);
        m_kTabGear.SetActive(false);
    }

    /// <summary>
    /// Order matters here. The list is shown after SetAllDeactive, and the tab's SetActive(true)
    /// comes after CloseAllTap. Swapping either pair would leave the new list or tab hidden. The
    /// other tab handlers follow the same order.
    /// </summary>
    void OnCardSoulTabClick(GameObject go)
    {
        SetAllDeactive();
        ActiveTab(m_kTabCardsoul);
        m_kPanelControlCardsoul.gameObject.SetActive(true);
        CloseAllTap();
        m_kTabCardsoul.SetActive(true);
    }

    /// <summary>
    /// Sends a buy-money request with the fixed arguments 9999, 1 and a single space. It blocks the
    /// screen while waiting for OP_BUY_MONEY_RSP, with the timing values 0.0 and 5.0.
    /// </summary>
    private void OnShowDiamondClip(GameObject go)
    {
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(sangokureq.opcode.OP_BUY_MONEY_RSP, 0.0f, 5.0f);
        Singleton<SYSShopSystem>.Instance().SendBuyMoneyReq(9999, 1, " ");   
    }

    void OnDiamondTabClick(GameObject go)
    {
        SetAllDeactive();               
        ActiveTab(m_kTabDiamond);
        m_kPanelControlDiamond.gameObject.SetActive(true);
        CloseAllTap();
        m_kTabDiamond.SetActive(true);
    }

    void OnTechTabClick(GameObject go)
    {
        SetAllDeactive();        
        ActiveTab(m_kTabTechPower);
        m_kPanelControlTechPower.gameObject.SetActive(true);
        CloseAllTap();
        m_kTabTechPower.SetActive(true);
    }

    void OnTokenTabClick(GameObject go)
    {
        SetAllDeactive();        
        ActiveTab(m_kTabToken);
        m_kPanelControlToken.gameObject.SetActive(true);
        CloseAllTap();
        m_kTabToken.SetActive(true);
    }

    void OnRedeemTabClick(GameObject go)
    {
        SetAllDeactive();
        ActiveTab(m_kTabRedeemKey);
        m_kPanelRedeemKey.SetActive(true);
        CloseAllTap();
        m_kTabRedeemKey.SetActive(true);
    }

    private void OnGearTabClick(GameObject go)
    {
        SetAllDeactive();
        ActiveTab(m_kTabGear);
        m_kPanelControlGear.gameObject.SetActive(true);
        CloseAllTap();
        m_kTabGear.SetActive(true);
    }

    /// <summary>
    /// Empty input sends nothing. Otherwise the text is sent, as typed with no trimming, as the
    /// only string parameter of a GameEvent over CS_REDEEM, and the screen waits on the redeem tip
    /// id.
    /// </summary>
    void OnRedeemConfirm(GameObject go)
    {
        if(m_kRedeemInputLabel.text == string.Empty)
        {
            return;
        }

        sanguoprotocol.GameEvent kMsgSend = new sanguoprotocol.GameEvent();
        kMsgSend.strparam = new List<string>();
        kMsgSend.strparam.Add(m_kRedeemInputLabel.text);
	    Game.Instance().GetNetMsgSender().Send(kMsgSend, ProtocolType.CS_REDEEM);
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForEvent((int)TIPSID.TID_TIP_WAITNETMESSAGEE_FORREDEEM, 0.0f, 5.0f);
    }

    public GameObject m_kBtnFirstRecharge;
    public GameObject m_kBtnFirstRechargeBG;
    public GameObject m_kPanelFirstRecharge;
    public UITexture m_kTexFirstRechargeDetail;
    public UIPanel m_kPanelFirstRechargeClip;
    public GameObject m_kFirstRechargeGrid;
    public UITexture m_kTexFirstRecharge;
    private bool m_bFirstRecharge = false;
    private bool m_bLoadBaseGB = false;
    private bool m_bLoadButton = false;
    private bool m_bRepostion = false;
    private int m_iActivityFirstRechargeID = -1;

    /// <summary>
    /// Opens the first-recharge detail panel and arms UpdateFirstRechargeClip to reset its scroll
    /// position.
    /// </summary>
    void OnFirstRechargeClick(GameObject go)
    {
        m_bLoadBaseGB = true;
        m_bRepostion = false;
        m_kPanelFirstRecharge.SetActive(true);
    }

    /// <summary>
    /// Closing via the background clears m_bLoadBaseGB, so no reset runs while the panel is hidden.
    /// </summary>
    void OnFirstRechargeBGClick(GameObject go)
    {
        m_bLoadBaseGB = false;
        m_kPanelFirstRecharge.SetActive(false);
    }

    /// <summary>
    /// Platform type used by InitDiamondPanel only in the editor; it can be set in the inspector.
    /// </summary>
    public int SDKType = 101;

	/// <summary>
	/// Runs both checks every frame. UpdateStoreItems does nothing unless the dirty flag has
	/// changed.
	/// </summary>
	void Update ()
    {
        UpdateStoreItems();
        UpdateFirstRecharge();
	}

    /// <summary>
    /// Acts only while m_bFirstRecharge is true. If a fresh read returns false, the cached flag is
    /// cleared and, when the button is active, the button and panel are hidden. From then on this
    /// method returns at once.
    /// </summary>
    private void UpdateFirstRecharge()
    {
        if (m_bFirstRecharge == false)
            return;
        if(SYSInfoSystem.Instance().GetFirstRecharge() == false)
        {
            m_bFirstRecharge = false;
            if(m_kBtnFirstRecharge.activeSelf)
            {
                m_kBtnFirstRecharge.SetActive(false);
                m_kPanelFirstRecharge.SetActive(false);
            }
            return;
        }
        // Retries the button icon every frame until LoadUITexture reports success, using the
        // activity id stored by InitFirstRecharge. MakePixelPerfect runs even when no activity row
        // is found.
        if(m_bLoadButton == false)
        {
            CSVActivity.Item kActItem = CSVActivity.Instance().GetItem(m_iActivityFirstRechargeID);
           
            if (kActItem != null)
            {
               m_bLoadButton = RenderUtility.LoadUITexture(m_kTexFirstRecharge, System.IO.Path.Combine("UI/Activity", kActItem.strIcon), 
                   RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            }
            m_kTexFirstRecharge.MakePixelPerfect();
        }       
        UpdateFirstRechargeClip();
    }

     /// <summary>
     /// Refreshes which bought goods are enabled only when the shop-goods dirty flag changes. For
     /// example, if the last refresh had used {3,7} and now {7,9}, the enable list is {3} and the
     /// disable list is {7,9}. Item 3 is then re-enabled, and 7 and 9 are disabled.
     /// </summary>
     private void UpdateStoreItems()
    {
        if(m_nDirtyFlag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ShopGameGoods))
        {
            // Starts from all tech-point rows and subtracts each used one whose nDaily is 0. With
            // 5 tech rows and 2 such used rows, the label shows 3.
            int nCanBuyCount = m_nTechGoodsCount;
            m_lEnableList.Clear();
            foreach (int item in m_lDisableList)
            {
                if (Singleton<SYSShopSystem>.Instance().GetUsedGoods().Contains(item) == false)
                {
                    m_lEnableList.Add(item);
                }
            }
            m_lDisableList.Clear();
            foreach (int item in Singleton<SYSShopSystem>.Instance().GetUsedGoods())
            {
                m_lDisableList.Add(item);
            }
            foreach (int enable in m_lEnableList)
            {
                SetUsedGoods(enable, true);
            }
            foreach(int disable in m_lDisableList)
            {
                SetUsedGoods(disable, false);
                CSVShop.Item item = CSVShop.Instance().GetItem(disable);
                if(item != null)
                {
                    if(item.nDaily == 0 && item.nType == (int)ShopType.ST_TechPoint)
                    {
                        nCanBuyCount--;
                    }
                }
            }
            // The flag is cached only after the refresh, so a repeated flag value skips the work
            // on later frames.
            m_kLabelTechLeft.text = ConstString.Store_TechPowerDesc + nCanBuyCount.ToString() + ConstString.UI_Store_Times;
            m_nDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_ShopGameGoods);
        }
    }

    /// <summary>
    /// Finds the UI item for a shop id and marks it enabled or greyed. Diamond goods have no case
    /// and return at the default branch.
    /// </summary>
    private void SetUsedGoods(int index, bool bEnable)
    {
        CSVShop.Item item = CSVShop.Instance().GetItem(index);
        if(item == null)
        {
            return;
        }

        UIStoreDragglePanelController kPanel = null;
        switch(item.nType)
        {
            case (int)ShopType.ST_Junling:
                kPanel = m_kPanelControlToken;
                break;
            case (int)ShopType.ST_CardSoul:
                kPanel = m_kPanelControlCardsoul;
                break;
            case (int)ShopType.ST_TechPoint:
                kPanel = m_kPanelControlTechPower;
                break;
            case (int)ShopType.ST_Gear:
                kPanel = m_kPanelControlGear;
                break;
            default:
                return;
        }
        //tab:diamond has no index
        UIStoreItem kUIItem = null;

        // GetComponentsInChildren without includeInactive skips inactive objects. The panel is
        // therefore activated for the search, and its earlier state is restored on every exit.
        bool bPanelActive = kPanel.gameObject.activeSelf;
        kPanel.gameObject.SetActive(true);
        // Only the first child whose m_nIndex equals the id is updated.
        foreach (UIStoreItem child in kPanel.m_kUIGrid.GetComponentsInChildren<UIStoreItem>())
        {
            if(child.m_nIndex == index)
            {
                kUIItem = child;
                break;
            }
        }

        if (kUIItem == null)
        {
            kPanel.gameObject.SetActive(bPanelActive);
            return;
        }
        // The item is likewise activated only for SetEnable and then returned to its earlier
        // active state.
        bool bGameObjectActive = kUIItem.gameObject.activeSelf;
        kUIItem.gameObject.SetActive(true);
        kUIItem.SetEnable(bEnable);
        kUIItem.gameObject.SetActive(bGameObjectActive);
        kPanel.gameObject.SetActive(bPanelActive);
    }

    /// <summary>
    /// Opens the store help page through the UI manager.
    /// </summary>
    private void OnHelp(GameObject kGo)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Store);
    }
}
