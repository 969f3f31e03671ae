/*
 * Shows one black-market goods slot and handles buying it. RefreshData copies a MarketItemData
 * into the item's fields and looks the goods up in CSVSMarketItem. It then draws a card portrait
 * or a resource icon, the name, the count, and either the discounted price or the needed zhanli.
 * The price stored by SetPrice is what canBuyItem later checks against the player's resources, so
 * RefreshData has to run before a click can buy anything. A click on an EPT_NORMAL slot runs the
 * bought, card-space and price checks, then opens a confirm box whose handler asks SYSSMarket to
 * buy the slot. A long press shows the tips panel that SetTips fills.
 */
using UnityEngine;

//黑市物品项
public class UISMarketItem : UIDragBaseItem
{
    /// <summary>
    /// Input read through Data on each RefreshData. fDiscount multiplies the table price, and an
    /// iBuyCount above zero marks the slot as already bought.
    /// </summary>
    public class MarketItemData
    {
        public EPanelType panelType;
        public int iMarketID;
        public int iPos;
        public int iCsvID;
        public int iBuyCount;
        public double fDiscount;
    }

    /// <summary>
    /// EPT_NORMAL slots show a price and can be bought. Any other type only displays: it shows the
    /// needed zhanli instead of a price, and OnItemClick ignores clicks on it.
    /// </summary>
    public enum EPanelType
    {
        EPT_NORMAL = 0,
        EPT_SHOW_LIST,
    }

    //*******************************************
    //数据源
    //*******************************************
    public GameObject m_kItemIcon;          //物品图标
    public UILabel m_kItemCount;            //数量

    public UITexture m_kPriceIcon;          //价格图标
    public UILabel m_kPriceCount;           //数量
    
    public GameObject m_kNeedZhanli;        //神将需要战力
    public UILabel m_kNeedZhanliTitle;      //文本
    public UILabel m_kNeedZhanliValue;      //战力

    public UILabel m_kName;                 //物品名称

    //价格
    public int m_iPriceClass = 0;
    /// <summary>
    /// This field, m_iPriceClass and m_iPriceCount are set only by SetPrice, so they hold the
    /// discounted price from the last EPT_NORMAL refresh. canBuyItem reads them as the resource
    /// class, type and amount to check.
    /// </summary>
    public int m_iPriceType = 0;
    public int m_iPriceCount = 0;
    public int m_iPosition;					// 在黑市中的位置

    /// <summary>
    /// Copied from iBuyCount. Above zero, an EPT_NORMAL slot is greyed out and a click only shows
    /// the BoughtAlready notice.
    /// </summary>
    public int m_iBuyCount = 0;
    
    //*******************************************
    //非界面显示组件, UI逻辑需要的数据
    //*******************************************
    //记录该桌面选项对应商品信息 
    public int m_iSMarketID = -1;			// 黑市ID
    public int m_iItemCsvID = -1;			// 物品在黑市CSV表中的ID

    //用于中心放大效果
    public UICenterItem kCenter;

    //item tips
    public GameObject m_kTips;
    public UILabel m_kTipsName;
    public UILabel m_kTipsContent;
    public UITexture m_kTipsIcon;                   //tips 图标
    public UITexture m_kTipsBorder;					// tips 边框

    private EPanelType m_panelType;
    /// <summary>
    /// Set in Awake and on each long-press release. OnItemClick drops any click that comes less
    /// than one whole second after it.
    /// </summary>
    private float m_PressDate;

    /// <summary>
    /// Hides the tips and registers both handlers. Because the press time starts here, a click in
    /// the first second after creation is also dropped.
    /// </summary>
    public void Awake()
    {
        m_PressDate = Time.time;
        m_kTips.SetActive(false);
        UIEventListener.Get(gameObject).onClick += OnItemClick;
        UIEventListener.Get(gameObject).onLongPress += OnItemLongPress;
    }

    /// <summary>
    /// Returns null when the purchase may go ahead, else the message to show. The goods must exist
    /// in the table. Card goods need the owned card count below MAX_CARD_COUNT - 50. The player
    /// must hold at least m_iPriceCount of the price resource, so holding exactly the price passes.
    /// </summary>
    private string canBuyItem(UISMarketItem item)
    {
        if (item == null)
        {
            return "Invalid item";
        }

        CSVSMarketItem.Item csvItem = CSVSMarketItem.Instance().GetItem(item.m_iItemCsvID);
        if (csvItem == null)
        {
            return "Invalid item";
        }

        //变成碎片的数量不能超过空位大小
        if (csvItem.nItemClass == (int) ERewardType.RT_Card && SYSCardSystem.Instance().GetAllCardGuid().Count >= SYSCardSystem.MAX_CARD_COUNT - 50)
        {
            return ConstString.CardCopiesFull;
        }

        //价格不够
        int iNum = SYSInfoSystem.Instance().GetResourceNum((ERewardType)item.m_iPriceClass , item.m_iPriceType);
        if (item.m_iPriceCount > iNum)
        {
            return SYSInfoSystem.Instance().GetResourceName((ERewardType)item.m_iPriceClass, item.m_iPriceType) + ConstString.UI_NOT_ENOUGH + "!";
        }

        return null;
    }

    /// <summary>
    /// Tips stay visible while pressed and hide on release. The release time is recorded first, so
    /// a click arriving right after the release is swallowed by OnItemClick's one-second check.
    /// </summary>
    private void OnItemLongPress(GameObject go, bool bPress)
    {
        if (bPress == false)
        {
            m_PressDate = Time.time;
        }

        UISMarketItem deskItem = go.GetComponent<UISMarketItem>();
        if (deskItem == null)
        {
            return;
        }
        GameObject kTips = deskItem.GetTips();
        kTips.SetActive(bPress);
    }

    /// <summary>
    /// 点击物品执行
    /// </summary>
    /// <param name="kGo"></param>
    private void OnItemClick(GameObject kGo)
    {
        // The int cast truncates, so any gap under 1.0 second becomes 0 and the click is dropped.
        // For example, 0.8 s after a release returns here, while 1.2 s goes on.
        if ((int)(Time.time - m_PressDate) <= 0)
        {
            return;
        }

        if (m_panelType != EPanelType.EPT_NORMAL)
        {
            return;
        }
        UISMarketItem item = kGo.gameObject.GetComponent<UISMarketItem>();
        if (item.m_iBuyCount > 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.BoughtAlready);
            return;
        }

        // Uses the price fields set by SetPrice, so the check reflects the last RefreshData.
        var err = canBuyItem(item);
        if (err != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(err);
            return;
        }

        // canBuyItem has already returned an error for a missing table row, so csvItem is non-null
        // here.
        CSVSMarketItem.Item csvItem = CSVSMarketItem.Instance().GetItem(item.m_iItemCsvID);

        // The prompt names the goods followed by their count, for example a name then x5 for an
        // nItemCount of 5.
        string szMessage = string.Format(ConstString.UI_Smarket_Buy_Confirm, SYSInfoSystem.Instance().GetResourceName((ERewardType)csvItem.nItemClass, csvItem.nItemType) + "x" + csvItem.nItemCount.ToString());
        GameObject kObj = UIManager.Instance().ShowConfirmAskUI(szMessage);
        kObj.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);
        // The buy request is sent only when the player confirms, using the slot's market ID and
        // position.
        kObj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += () =>
        {
            SYSSMarket.Instance().BuyItem(item.m_iSMarketID, item.m_iPosition);
        };
    }


    /// <summary>
    /// Data fields are copied before the table lookup, so a failed lookup still updates the IDs and
    /// buy count while leaving the visuals as they were.
    /// </summary>
    protected override void RefreshData()
    {
        MarketItemData csvData = Data as MarketItemData;
        double fDiscount = csvData.fDiscount;
        m_panelType = csvData.panelType;
        m_iPosition = csvData.iPos;
        m_iItemCsvID = csvData.iCsvID;
        m_iBuyCount = csvData.iBuyCount;
        m_iSMarketID = csvData.iMarketID;

        CSVSMarketItem.Item csvItem = CSVSMarketItem.Instance().GetItem(m_iItemCsvID);
        if (csvItem == null)
        {
            return;
        }
        
        // Destroys a portrait left by an earlier refresh, so reusing this item for other goods or
        // another card leaves no stale portrait.
        if (gameObject.GetComponentInChildren<UIPortraitById>())
        {
            GameObject.Destroy(gameObject.GetComponentInChildren<UIPortraitById>().gameObject);
        }
        //设置图标
        if (csvItem.nItemClass == (int)ERewardType.RT_Card)
        {
            m_kItemIcon.SetActive(false);
             UIPortraitById kPortrait = UICardFactory.GetUIPortraitById();
             kPortrait.gameObject.transform.parent = gameObject.transform;
             kPortrait.gameObject.transform.localScale = new Vector3(1, 1, 1);
             kPortrait.gameObject.transform.localPosition = new Vector3(0, 14, -2);
             kPortrait.SetId(csvItem.nItemType);
             kPortrait.gameObject.SetActive(true);
            SetTips(csvItem);
            UIPortrait kCardPortrait = kPortrait.GetComponent<UIPortrait>();
            if (!kCardPortrait)
            {
                return;
            }
            // Only bought EPT_NORMAL slots are drawn at half brightness; show-list slots always
            // stay white.
            if (m_iBuyCount > 0 && m_panelType == EPanelType.EPT_NORMAL)
            {
                //变灰
                kCardPortrait.m_kPortrait.GetComponent<UITexture>().color = new Color(0.5f, 0.5f, 0.5f);
                kCardPortrait.m_kOutline.GetComponent<UISprite>().color = new Color(0.5f, 0.5f, 0.5f);

            }
            else
            {
                kCardPortrait.m_kPortrait.GetComponent<UITexture>().color = Color.white;
                kCardPortrait.m_kOutline.GetComponent<UISprite>().color = Color.white;
            }
        }
        else
        {            
            m_kItemIcon.SetActive(true);
            // Reuses the icon from a previous refresh and creates one only on the first refresh.
            UIResIcon kIcon = m_kItemIcon.GetComponentInChildren<UIResIcon>();
            if (kIcon == null)
            {
                kIcon = SYSInfoSystem.Instance().GetResIcon();
                UIManager.AddChild(m_kItemIcon, kIcon.gameObject);
            }
            kIcon.gameObject.SetActive(true);
            kIcon.SetRes(csvItem.nItemClass, csvItem.nItemType);
            SetTips(csvItem);
            if (m_iBuyCount > 0 && m_panelType == EPanelType.EPT_NORMAL)
            {
                kIcon.SetEnable(false);
            }
            else
            {
                kIcon.SetEnable(true);
            }            
        }

        //设置名称
        m_kName.text = SYSInfoSystem.Instance().GetResourceName((ERewardType)csvItem.nItemClass, csvItem.nItemType);

        //设置数量
        if (m_panelType == EPanelType.EPT_NORMAL)
        {             
            m_kItemCount.text = "x" + csvItem.nItemCount.ToString();
            // Cards hide the count label, while other goods show it, for example x5.
            m_kItemCount.gameObject.SetActive(csvItem.nItemClass != (int)ERewardType.RT_Card);

            // The price is the table price times the discount, truncated to int. For example, 99
            // with a discount of 0.5 gives 49.5, which is shown and checked as 49.
            SetPrice(csvItem.nPriceClass, csvItem.nPriceType, (int)(csvItem.nPriceCount * fDiscount));
        }
        else
        {
            m_kItemCount.gameObject.SetActive(false);
            SetNeedZhanli(csvItem);
        }

    }
    /// <summary>
    /// Stores the price for canBuyItem. When the currency has a texture, it shows the icon and the
    /// number. Otherwise it hides the icon and writes the currency name before the number. [fed655]
    /// is an NGUI colour tag for the amount. It also hides the zhanli block that SetNeedZhanli
    /// shows.
    /// </summary>
    private void SetPrice(int moneyClass, int moneyType, int moneyValue)
    {
        m_iPriceClass = moneyClass;
        m_iPriceType = moneyType;
        m_iPriceCount = moneyValue;
        string sTexName = SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)moneyClass, 0, moneyType);
        //图标
        if (sTexName != null)
        {
            m_kPriceIcon.gameObject.SetActive(true);
            RenderUtility.LoadUITexture(m_kPriceIcon, sTexName, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kPriceCount.text = "[fed655]" + moneyValue.ToString();
        }
        else
        {
            m_kPriceIcon.gameObject.SetActive(false);
            m_kPriceCount.text = SYSInfoSystem.Instance().GetResourceName((ERewardType)moneyClass, moneyType) + ": [fed655]" + moneyValue.ToString();
        }
        m_kPriceCount.gameObject.SetActive(true);
        m_kNeedZhanli.gameObject.SetActive(false);

    }

    /// <summary>
    /// Used instead of SetPrice for show-list slots. The requirement is coloured red when the
    /// player's stored value is below nNeedZhanli. The price is hidden, and the zhanli block
    /// appears only when the requirement is above zero.
    /// </summary>
    private void SetNeedZhanli(CSVSMarketItem.Item csvItem)
    {
        int iZhanli = PlayerData.Instance().GetReservedInt32Value((int)EConstDefineReservedType.CONST_DEFINE_KEY_PLAYER);

        Color kColor = (iZhanli < csvItem.nNeedZhanli) ? Color.red : Color.white;
        m_kNeedZhanliTitle.color = kColor;
        m_kNeedZhanliValue.color = kColor;
        m_kNeedZhanliTitle.text = ConstString.UI_Need_zhanli;
        m_kNeedZhanliValue.text = csvItem.nNeedZhanli.ToString();

        m_kPriceIcon.gameObject.SetActive(false);
        m_kPriceCount.gameObject.SetActive(false);
        m_kNeedZhanli.gameObject.SetActive(csvItem.nNeedZhanli > 0);

    }
    /// <summary>
    /// Fills the long-press tips with the goods' name and description. Cards get no tips icon.
    /// Other goods get their class texture (type -1) and the border for their reward type.
    /// </summary>
    public void SetTips(CSVSMarketItem.Item kItem)
    {
        if (kItem == null)
        {
            return;
        }

        ERewardType eType = (ERewardType)kItem.nItemClass;
        int iType = kItem.nItemType;

        string strItemName = SYSInfoSystem.Instance().GetResourceName(eType, iType);
        string strItemDesc = kItem.strDesc;
        m_kTipsName.text = strItemName;
        m_kTipsContent.text = strItemDesc;
       

        if (eType == ERewardType.RT_Card)
        {
            m_kTipsIcon.gameObject.SetActive(false);
        }
        else
        {
            m_kTipsIcon.gameObject.SetActive(true);
            string sItem = SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)kItem.nItemClass, 0, -1);
            RenderUtility.LoadUITexture(m_kTipsIcon, sItem, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            
            string strBg = SYSInfoSystem.Instance().GetResourceTextureBorder(eType);
            RenderUtility.LoadUITexture(m_kTipsBorder, strBg, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        }
    }

    /// <summary>
    /// OnItemLongPress uses this to toggle the tips of the pressed item.
    /// </summary>
    public GameObject GetTips()
    {
        return m_kTips;
    }
}
