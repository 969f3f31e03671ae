/*
 * Shows the lottery mode panel for one ECardLotteryType. SetData stores the type, and refreshUI
 * sets up the single and multi draw buttons, the currency icons and balances, and the god-value
 * bar. Update runs refreshUI again whenever DTI_CardShopRefreshFlag changes, which UILotteryCard
 * increments when it closes. OnDestroy also increments that flag after closing the mode UI.
 */
using UnityEngine;

public class UILotteryMode : MonoBehaviour
{
    public GameObject m_kAnchor;

    public UILotteryModeItem m_kBtnSingle;
    public UILotteryModeItem m_kBtnMulti;

    int m_nSingleCost;
    public UILabel m_kNormalPrice;
    public UILabel m_kFivePrice;

    public GameObject m_kProgressFx;
    public UISprite m_kSpriteGodValue;
    public UILabel m_kLabelGodValueNum;
    public UILabel m_kLabelGodValue;

    public GameObject m_kObjCoin1;
    public GameObject m_kObjCoin2;
    public UITexture m_kTexCoin1;
    public UITexture m_kTexCoin2;
    public UILabel m_kCoinNum1;
    public UILabel m_kCoinNum2;

    public UILabel m_kLabDesc;

    private ECardLotteryType m_eType;

    /// <summary>
    /// Read when the object is constructed, so only changes made after this panel exists trigger a
    /// refresh in Update.
    /// </summary>
    private int m_nRefreshFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
    // Use this for initialization
    void Start()
    {
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kAnchor, 0, false);
    }

    void Update()
    {
        int nNewFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
        if (nNewFlag != m_nRefreshFlag)
        {
            refreshUI();
            m_nRefreshFlag = nNewFlag;
        }
    }

    public void SetData(ECardLotteryType eType)
    {
        m_eType = eType;
        refreshUI();
    }
    public void refreshUI()
    {
        switch(m_eType)
        {
        // RMB draws show the silver coin balance, and the four faction types below show gold.
        case ECardLotteryType.CLT_RMB:
        {
            // The multi draw count is 5 for the RMB and faction types and 10 for weapons.
            m_kBtnSingle.Setdata(m_eType, 1);
            m_kBtnMulti.Setdata(m_eType, 5);

            m_kObjCoin1.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexCoin1,"Common/ResouceIcon/Small/icon_small_coin_silver_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kCoinNum1.text = SYSInfoSystem.Instance().GetSilverCoin().ToString();

            m_kLabDesc.text = ConstString.UI_LOTTERYMODE_PROMPT;
        }
            break;
        case ECardLotteryType.CLT_Wei:
        case ECardLotteryType.CLT_Shu:
        case ECardLotteryType.CLT_Wu:
        case ECardLotteryType.CLT_Qun:
        {
            m_kBtnSingle.Setdata(m_eType, 1);
            m_kBtnMulti.Setdata(m_eType, 5);

            m_kObjCoin1.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexCoin1,"Common/ResouceIcon/Small/icon_small_coin_gold_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kCoinNum1.text = SYSInfoSystem.Instance().GetGoldCoin().ToString();

            m_kLabDesc.text = ConstString.UI_LOTTERYMODE_PROMPT;
        }
            break;
        // Weapon draws show both key balances in two slots. Other types never touch m_kObjCoin2,
        // and types not listed skip the switch but still update the god value.
        case ECardLotteryType.CLT_Weapon:
        {
            m_kBtnSingle.Setdata(m_eType, 1);
            m_kBtnMulti.Setdata(m_eType, 10);

            m_kObjCoin1.SetActive(true);
            m_kObjCoin2.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexCoin1,"Common/ResouceIcon/Small/icon_small_key_silver_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            RenderUtility.LoadUITexture(m_kTexCoin2,"Common/ResouceIcon/Small/icon_small_key_gold_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kCoinNum1.text = SYSInfoSystem.Instance().GetSilverKey().ToString();
            m_kCoinNum2.text = SYSInfoSystem.Instance().GetGoldKey().ToString();
            
            m_kLabDesc.text = ConstString.UI_LotWeaponDesc01;
        }
            break;
        }


        // Uses the same split as UILotteryCard: for example, 250 shows 2 and "50/100 ", fills to
        // 0.5 and gives an effect width of 60.
        int godValue = SYSInfoSystem.Instance().GetGodLotteryValue();
       
        m_kLabelGodValueNum.text = string.Format(ConstString.CardLotteryGodValue, godValue / 100);
        m_kLabelGodValue.text = (godValue % 100).ToString() + "/100 ";
        
        m_kSpriteGodValue.fillAmount = (godValue % 100) / 100f;
        m_kProgressFx.transform.localScale = new Vector3(120f * m_kSpriteGodValue.fillAmount, m_kProgressFx.transform.localScale.y, m_kProgressFx.transform.localScale.z);
    }
    
    void OnDestroy()
    {
   
        // Closing here and incrementing the refresh flag lets other screens watching
        // DTI_CardShopRefreshFlag redraw.
        Singleton<UIManager>.Instance().CloseLotteryModeUI();
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
    }

    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseLotteryModeUI();
    }
}
