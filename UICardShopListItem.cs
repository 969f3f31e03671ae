/*
 * Runs one entry of the card shop for a single lottery type. SetParam looks up the type in the
 * lottery table, loads a banner and a price icon, works out how many draws the player can afford,
 * and fills the price and count labels. OnEnable reruns SetParam with the stored type and a
 * feature-open flag, so the numbers refresh each time the entry is shown. OnClick uses the count
 * from the last SetParam to refuse a draw, or broadcasts the chosen type and a single draw before
 * opening the next screen.
 */
using UnityEngine;

/// <summary>
/// 卡片商店item
/// </summary>
public class UICardShopListItem : MonoBehaviour
{
    public UITexture m_kTexLotType = null;                  //抽取类型
    public UISprite m_kExtraBgSpr = null;                   //额外奖励背景
    public UILabel m_kLabExtraText = null;                  //额外奖励
    public UITexture m_kPriceIcon = null;                   //价格图标
    public UILabel m_kLabCount = null;                      //数量
    public UILabel m_kLabPrice = null;                      //价格
    public GameObject m_kFx = null;

    /// <summary>
    /// Set by SetParam and read again by OnEnable and OnClick, so the entry remembers which shop it
    /// stands for between activations.
    /// </summary>
    private int m_kLotteryType = 0;                         //抽属类型
    /// <summary>
    /// Number of draws the player can currently take here. OnClick blocks the draw when it is zero
    /// or less.
    /// </summary>
    private int m_kLotteryCount = 0;                        //抽属次数

    #region monobehavior
    private void Start()
    {
        // For Japanese only, the price icon, count label and price label are moved to fixed local
        // positions; each keeps its z, and the price icon and price label also keep their x.
        if (SdkInterface.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            Vector3 oldPriceIcon = m_kPriceIcon.transform.localPosition;
            m_kPriceIcon.transform.localPosition = new Vector3(oldPriceIcon.x, -26.19f, oldPriceIcon.z);     //价格图标

            Vector3 oldCount = m_kLabCount.transform.localPosition;
            m_kLabCount.transform.localPosition = new Vector3(-171.62f, 17.00f, oldCount.z);                //数量

            Vector3 oldPrice = m_kLabPrice.transform.localPosition;
            m_kLabPrice.transform.localPosition = new Vector3(oldPrice.x, -26.00f, oldPrice.z);              //价格 
        }
    }
	void Update () 
    {
	
	}
    #endregion

    #region private
    /// <summary>
    /// 是否显示特效
    /// </summary>
    void ShowFx(bool flag)
    {
        // Turns the highlight effect object on or off; only the free lottery case in SetParam
        // calls this.
        m_kFx.SetActive(flag);
    }
    #endregion

    #region 数据设置
    /// <summary>
    /// 设置参数
    /// </summary>
    public void SetParam(int nLotType, bool bHarmonized)
    {
        // The type is stored before the table lookup, so it stays set even when the lookup fails
        // and the rest of this method is skipped.
        m_kLotteryType = nLotType;
        int nNum = 0;
        CSVLotteryType.Item kLotItem = CSVLotteryType.Instance().GetItem(nLotType);
        // With no table entry, the labels, icon and m_kLotteryCount keep whatever an earlier call
        // left in them.
        if (kLotItem == null)
            return;

        // Hidden up front so a type that matches no case leaves no icon; each case turns it back
        // on after loading its texture.
        m_kPriceIcon.gameObject.SetActive(false);                               //价格图标
        switch ((ECardLotteryType)nLotType)
        {
            // The free draw count comes straight from the free-lottery counter and the price label
            // shows 0; the effect shows only while free draws remain.
            case ECardLotteryType.LT_Free:                      //免费抽奖
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Free_Tex");
                m_kLotteryCount = SYSInfoSystem.Instance().GetFreeLotteryCount();
                nNum = 0;
                ShowFx(m_kLotteryCount > 0);
                RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_WeaponLottery:             //武器商店
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/WeaponBox_Tex");
                if (!bHarmonized)
                {
                    // Money is turned into whole draws by integer division, then gold and silver
                    // keys are added: money 1000 with nResCount 300 gives 3, plus 2 keys gives 5.
                    // The price label shows nResCount; in the harmonized branch only keys count
                    // and the price shows 1.
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetGoldKey() + SYSInfoSystem.Instance().GetSilverKey();
                    nNum = kLotItem.nResCount;
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetGoldKey() + SYSInfoSystem.Instance().GetSilverKey();
                    nNum = 1;
                }
                RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_CrystalLottery:            //钻石商店                
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Diamond_Tex");
                if (!bHarmonized)
                {                    
                    // This counts money draws plus silver coins, while the harmonized branch below
                    // counts only silver coins and shows the silver coin icon.
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetSilverCoin();
                    nNum = kLotItem.nResCount;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetSilverCoin();
                    nNum = 1;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_SilverCoin, 0));
                }
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_SenLottery:                //神将商店
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/God_Tex");
                // Count is the god-lottery value in whole units of nResCount, e.g. 250 / 100 = 2,
                // and the price label shows 0.
                m_kLotteryCount = SYSInfoSystem.Instance().GetGodLotteryValue() / kLotItem.nResCount;
                nNum = 0;
                RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_WeiLottery:                //魏国商店                            
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Wei_Tex");
                if (!bHarmonized)
                {                    
                    // The Wei, Shu, Wu and Qun cases differ only in banner texture: money draws
                    // plus gold coins, or with bHarmonized only gold coins, with the gold coin
                    // icon and a price of 1.
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = kLotItem.nResCount;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = 1;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_GoldCoin, 0));
                }
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_ShuLottery:                //蜀国商店
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Shu_Tex");
                if (!bHarmonized)
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = kLotItem.nResCount;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = 1;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_GoldCoin, 0));
                }
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_WuLottery:                 //吴国商店
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Wu_Tex");
                if (!bHarmonized)
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = kLotItem.nResCount;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = 1;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_GoldCoin, 0));
                }
                m_kPriceIcon.gameObject.SetActive(true);
                break;
            case ECardLotteryType.LT_QunLottery:                //群雄商店
                RenderUtility.LoadUITexture(m_kTexLotType, "UI/CardShop/Qun_Tex");
                if (!bHarmonized)
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetMoney() / kLotItem.nResCount + SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = kLotItem.nResCount;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_Money, 0));
                }
                else
                {
                    m_kLotteryCount = SYSInfoSystem.Instance().GetGoldCoin();
                    nNum = 1;
                    RenderUtility.LoadUITexture(m_kPriceIcon, SYSInfoSystem.Instance().GetResourceTextureName(ERewardType.RT_GoldCoin, 0));
                }
                m_kPriceIcon.gameObject.SetActive(true);
                break;
        }
        // Runs after the switch, so an unmatched type still writes price 0 and the previous count.
        SetPrice(nNum);
        SetCount(m_kLotteryCount);                        
    }

    /// <summary>
    /// 设置Extra奖励
    /// </summary>
    public void SetExtra(int nType)
    {
        m_kExtraBgSpr.gameObject.SetActive(true);
        // Fills the notice template with the display name of the given reward type and shows both
        // the background and the text; nothing in this class hides them again.
        m_kLabExtraText.text = string.Format(ConstString.UI_CardShop_Notice, SYSInfoSystem.Instance().GetResourceName((ERewardType)nType));
        m_kLabExtraText.gameObject.SetActive(true);
    }

    /// <summary>
    /// 设置价格
    /// </summary>
    private void SetPrice(int nNum)
    {
        m_kLabPrice.text = nNum.ToString();
    }

    /// <summary>
    /// 设置次数
    /// </summary>
    private void SetCount(int nNum)
    {
        // Caps only what is displayed: a count of 1500 shows as 999, while m_kLotteryCount keeps
        // 1500 for the click check.
        nNum = (nNum<=999)?nNum:999;
        m_kLabCount.text = string.Format(ConstString.UI_CardShop_Count, nNum);
    }
    #endregion

    /// <summary>
    /// 激活  显示免费抽奖的次数
    /// </summary>
    void OnEnable()
    {
        // Recomputes with the stored type each time the object is enabled; the feature-open flag
        // selects the harmonized branches in SetParam.
        SetParam( m_kLotteryType, SYSInfoSystem.Instance().IsOpened(1000));
    }

    /// <summary>
    /// 点击选项
    /// </summary>
    void OnClick()
    {
        // With no draws left, a notice is shown and no message is broadcast.
        if (m_kLotteryCount <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_LotCard_NoCount);          
            return;
        }

        //消息
        MessageHelper.Broadcast(MessageName.MN_LotteryTypeChange, m_kLotteryType);
        //抽取1次
        MessageHelper.Broadcast(MessageName.MN_LotteryTimesChange, 1);        

        //切换界面
        if (m_kLotteryType == (int)ECardLotteryType.LT_WeaponLottery || m_kLotteryType == (int)ECardLotteryType.LT_CrystalLottery || m_kLotteryType == (int)ECardLotteryType.LT_WeiLottery || m_kLotteryType == (int)ECardLotteryType.LT_ShuLottery || m_kLotteryType == (int)ECardLotteryType.LT_WuLottery || m_kLotteryType == (int)ECardLotteryType.LT_QunLottery)
        {
            // The six paid shops open the mode selection screen and pass it the type; the free and
            // god lotteries go straight to the card screen.
            GameObject kLotteryMode = UIManager.Instance().ShowLotteryModeUI();
            UILotteryMode kComponent = kLotteryMode.GetComponent<UILotteryMode>();
            if(kComponent == null)
            {
                return;
            }

            kComponent.SetData((ECardLotteryType)m_kLotteryType);
        }
        else
        {
            // Reached for the free and god lottery types, and for any type not listed in the check
            // above.
            UIManager.Instance().ShowLotteryCardUI();
        }

    }
}
