/*
 * Runs the card lottery screen. It hosts a UILotteryShow item that deals cards, sends the draw
 * request when a card is clicked, and shows the result when the MN_LotteryCardRsp message returns.
 * After a deal, the finish callback turns the again and change-mode buttons back on, and the again
 * button turns the cards back for another pick. Update watches the base-assets dirty flag to
 * refresh the god-value bar and coin count, and on one channel keeps a cloned flaunt button in
 * step with the again button. Leaving the screen increments the card-shop refresh flag that
 * UILotteryMode watches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UILotteryCard : MonoBehaviour
{
    public GameObject m_kBtnLotteryAgain;
    public GameObject m_kBtnChangeMode;

    public GameObject m_kLabelTopLottery;
    public GameObject m_kLabelPromptSelect;
    public GameObject m_kLabelTopLotteryText;

    public GameObject m_kPanelMain;
    public UILabel m_kLabelGodValue1;
    public UILabel m_kLabelGodValue2;
    public UITexture m_kTexCoin;
    public GameObject m_kShowCoin;
    public UILabel m_kCoinNum;
    public GameObject m_kBtnBuy;

    int m_assetsDirtyFlag = 0;
    int m_nLotType;

    private UILotteryShow m_kUILotteryCardItem ;

    public GameObject m_kFx;

    private string m_sErrLottery;
    private Card m_kKakaoCard = null;
    private GameObject m_kBtnKakaoFlaunt;
    private UIKakaoFlaunt m_kKakaoFlaunt;

    /// <summary>
    /// Title-bar return handler. It closes this screen and increments DTI_CardShopRefreshFlag so
    /// that screens watching that flag, such as UILotteryMode, redraw.
    /// </summary>
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseLotteryCardUI();
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
    }

    void Start()
    {
        // On this channel only, the again button is cloned as a sibling, relabelled and placed 200
        // units to its right to act as the flaunt button. Update controls whether it is visible.
        if (CSVUtility.IsKakao())
	    {
            m_kBtnKakaoFlaunt = NGUITools.AddChild(m_kBtnLotteryAgain.transform.parent.gameObject, m_kBtnLotteryAgain);
            for (int i = 0; i < m_kBtnKakaoFlaunt.transform.childCount; i++)
            {
                Transform c = m_kBtnKakaoFlaunt.transform.GetChild(i);
                if (c.GetComponent<UILabel>() != null)
                {
                    c.GetComponent<UILabel>().text = ConstString.UI_KAKAOFLAUNT_BUTTON;
                    Destroy(c.GetComponent<LabelLocalizeMgr>());
                }
            }
            Vector3 pos = m_kBtnLotteryAgain.transform.localPosition;
            pos.x = pos.x + 200;
            m_kBtnKakaoFlaunt.transform.localPosition = pos;
            UIEventListener.Get(m_kBtnKakaoFlaunt).onClick += OnKakaoFlaunt;
	    }
        GameObject prefabMain        = ResourceMgr.LoadUIResources("UI/UI_LOTTERY_BASE_Prefab");
        UIManager.AddChild(m_kPanelMain, prefabMain);
        InitCard();

        Singleton<UIManager>.Instance().AddTitleToPanel(m_kPanelMain, 0, false);

        // 卡片点击再次
        UIEventListener.Get(m_kBtnLotteryAgain).onClick           += OnCardLotteryAgainClick;
        // The card item itself is wired in InitCard: card clicks go to OnLotteryCard and finished
        // deals go to Active.
        UIEventListener.Get(m_kBtnChangeMode).onClick             += OnLotteryCardChange;
        UIEventListener.Get(m_kBtnBuy).onClick                    += OnShowShopUI;
        // Removed again in OnDestroy. The draw result arrives here later, after OnLotteryCard has
        // sent the request.
        MessageHelper.AddListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, OnLotteryCardFinish);

        // Starting from zero makes Update call refreshUI as soon as the assets dirty flag is
        // nonzero.
        m_assetsDirtyFlag = 0;

        m_nLotType = Singleton<SYSLotteryCard>.Instance().GetLotType();

        OnShowCoin(m_nLotType);
    }

    void OnShowShopUI(GameObject go)
    {
        Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
    }

    void OnShowCoin(int type)
    {
        // When _opeFlag is false the buy button is hidden, and no branch here shows it again.
        bool _opeFlag =  SYSInfoSystem.Instance().IsOpened(1000);
        // The silver type shows the silver balance, the four faction types show gold, and any
        // other type hides the coin display.
        if (type == (int)ECardLotteryType.CLT_Silver)
	    {
            m_kShowCoin.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexCoin,"Common/ResouceIcon/Small/icon_small_coin_silver_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kCoinNum.text = SYSInfoSystem.Instance().GetSilverCoin().ToString();

            if(!_opeFlag)
                m_kBtnBuy.SetActive(false);
	    }
	    else if(((int)ECardLotteryType.CLT_Wei) == type ||((int)ECardLotteryType.CLT_Shu) == type ||
	        ((int)ECardLotteryType.CLT_Wu) == type ||((int)ECardLotteryType.CLT_Qun) == type )
	    {
            m_kShowCoin.SetActive(true);
            RenderUtility.LoadUITexture(m_kTexCoin,"Common/ResouceIcon/Small/icon_small_coin_gold_Tex", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            m_kCoinNum.text = SYSInfoSystem.Instance().GetGoldCoin().ToString();

            if (!_opeFlag)
                m_kBtnBuy.SetActive(false);
	    }
	    else
	    {
	        m_kShowCoin.SetActive(false);
	    }
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<Card, List<Card>>(MessageName.MN_LotteryCardRsp, OnLotteryCardFinish);
        // Destroys the flaunt panel and the cloned button if they exist, then clears both fields.
        if (m_kKakaoFlaunt != null)
        {
            Destroy(m_kKakaoFlaunt.gameObject);
            m_kKakaoFlaunt = null;
        }
        if (m_kBtnKakaoFlaunt != null)
        {
            Destroy(m_kBtnKakaoFlaunt.gameObject);
            m_kBtnKakaoFlaunt = null;
        }
    }
    void InitCard()
    {
         m_kUILotteryCardItem = UICardFactory.GetUILotteryCardItem(false);
        if (m_kUILotteryCardItem == null)
        {
            return;
        }
        m_kUILotteryCardItem.AddToPanel(m_kPanelMain);
        m_kUILotteryCardItem.SetClicker(OnLotteryCard);
        m_kUILotteryCardItem.SetFinishDealer(Active);
    }

    void Update()
    {
        // Refreshes only when the assets dirty flag differs from the last value seen.
        if (PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets) != m_assetsDirtyFlag)
        {
            m_assetsDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Base_Assets);
            refreshUI();
        }
        // The flaunt button is checked only when its visibility differs from the again button and
        // a drawn card is known. It is shown only alongside the again button, and only for a card
        // row with nUncommon <= 1 and nQuality > 3. For example, quality 4 with uncommon 0 shows
        // it, while quality 3 hides it.
        if (m_kBtnKakaoFlaunt != null && m_kBtnKakaoFlaunt.activeSelf != m_kBtnLotteryAgain.activeSelf && m_kKakaoCard != null)
        {
            CSVCard.Item item = CSVCard.Instance().GetItem(m_kKakaoCard.GetCsvId());
            m_kBtnKakaoFlaunt.SetActive( m_kBtnLotteryAgain.activeSelf && item != null && item.nUncommon <= 1 && item.nQuality > 3);
        }
    }

    void refreshUI()
    {
        // The god value holds two numbers. For example, 1234 shows 12 as the level text and
        // "34/100 ", fills the bar to 0.34 and stretches the effect to 120 * 0.34 = 40.8 in x. The
        // labels and bar update only when a UISlider is found under m_kLabelTopLottery.
        int godValue = SYSInfoSystem.Instance().GetGodLotteryValue();
        UISlider slider = m_kLabelTopLottery.GetComponentInChildren<UISlider>();
        if (slider != null)
        {
            m_kLabelGodValue1.text = string.Format(ConstString.CardLotteryGodValue, godValue / 100);
            m_kLabelGodValue2.text = (godValue % 100).ToString() + "/100 ";
            
            UIFilledSprite filledSprite = slider.GetComponentInChildren<UIFilledSprite>();
            if (filledSprite != null)
            {
                filledSprite.fillAmount = (godValue % 100) / 100f;
                m_kFx.transform.localScale = new Vector3(120f * filledSprite.fillAmount, m_kFx.transform.localScale.y, m_kFx.transform.localScale.z);
            }
        }
        OnShowCoin(m_nLotType);
    }

    /// <summary>
    /// Finish callback from the card item once a deal has been shown. It restores the again and
    /// change-mode buttons and hides the select prompt.
    /// </summary>
    void Active()
    {
        m_kBtnLotteryAgain.SetActive(true);
        m_kBtnChangeMode.SetActive(true);

        m_kLabelPromptSelect.SetActive(false);
    }

    /// <summary>
    /// Switches back to the card shop and clears the drawn card, so Update stops checking the
    /// flaunt button.
    /// </summary>
    void OnLotteryCardChange(GameObject lotteryBtn)
    {
        Singleton<UIManager>.Instance().CloseLotteryCardUI();
        Singleton<UIManager>.Instance().ShowCardShopUI();
        m_kKakaoCard = null;
        m_kKakaoFlaunt = null;
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_CardShopRefreshFlag);
    }

    void OnCardLotteryAgainClick(GameObject btn)
    {
        // m_sErrLottery holds the error from the last send. When it is set, the message is shown
        // again and the buttons stay as they are.
        if (m_sErrLottery == null)
        {
            m_kUILotteryCardItem.TurnBackCards();
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(m_sErrLottery);
            return;
        }
        // Hides the buttons until the next deal finishes and Active shows them again.
        m_kBtnLotteryAgain.SetActive(false);
        m_kBtnChangeMode.SetActive(false);
        m_kLabelPromptSelect.SetActive(true);
        m_kKakaoCard = null;
        m_kKakaoFlaunt = null;
    }

    void OnKakaoFlaunt(GameObject go)
    {
        if (m_kKakaoCard == null)
            return;
        // On a mobile data connection the user confirms before the image download; otherwise it
        // goes ahead directly. OnCancel does nothing.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_KAKAO_FLAUNT_QUERY, OnSelectOK, OnCancel);
        else
            OnSelectOK();
    }
    void OnSelectOK()
    {
        // The flaunt panel is loaded and filled only on the first press. Later presses reactivate
        // the existing panel without downloading again.
        if (m_kKakaoFlaunt == null)
        {
            GameObject flaunt = ResourceMgr.LoadUIResources("UI/UI_KAKAOFlaunt_Prefab");
            m_kKakaoFlaunt = flaunt.GetComponent<UIKakaoFlaunt>();
        }
        else
        {
            m_kKakaoFlaunt.gameObject.SetActive(true);
            return;
        }
        StartCoroutine(_flauntCard(m_kKakaoCard.GetCsvId()));
    }
    void OnCancel()
    {}
    IEnumerator _flauntCard(int csvid)
    {
        // Fetches the card image named by its csv id. If the download fails, the coroutine ends
        // and the panel stays hidden.
        WWW www = new WWW(ConstString.UI_KAKAOFLAUNT_URL + csvid.ToString() + ".png");
        yield return www;
        while (!www.isDone)
            yield return null;
        if (www.error != null && www.error.Length > 0)
            yield break;

        CSVCard.Item rItem = CSVCard.Instance().GetItem(csvid);
        if (rItem != null)
        {
            // The catalog id passed to Fill depends on the channel type, and the name comes from
            // the card's csv row. If that row is missing, nothing is shown.
            if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_Kakao_Kakao)
            {
                m_kKakaoFlaunt.Fill("hero", rItem.strName, "<KAKAO_APP_CATALOG_ID>", www.bytes);
            }
            else
            {
                m_kKakaoFlaunt.Fill("hero", rItem.strName, "<KAKAO_WORLD_CATALOG_ID>", www.bytes);
            }
            m_kKakaoFlaunt.gameObject.SetActive(true);
            Debug.Log("flaunt success." + csvid);
        }
    }

    bool OnLotteryCard(GameObject lotteryBtn)
    {
        // Clicker callback from the card item. FireSendLotteryRequest returns an error string or
        // null. On error the notice is shown, the buttons are restored and false is returned; on
        // success the result arrives later through OnLotteryCardFinish.
        m_sErrLottery = MessageDispatcher.Instance().FireSendLotteryRequest();
        if (m_sErrLottery != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(m_sErrLottery);
            m_kBtnLotteryAgain.SetActive(true);
            m_kBtnChangeMode.SetActive(true);
            m_kLabelPromptSelect.SetActive(false);
            return false;
        }
        return true;
    }

    public void OnLotteryCardFinish(Card realCard, List<Card> lieCards)
    {
        if (m_kUILotteryCardItem != null)
        {
            // Shows the real card among the decoy cards, passing whether it was already collected,
            // and keeps it for the flaunt button.
            m_kUILotteryCardItem.LotteryCardsShow(realCard, lieCards, true, Singleton<SYSCardSystem>.Instance().Collected(realCard.GetCsvId()));
            m_kKakaoCard = realCard;
        }
    }

}
