/*
 * Runs a card-upgrade screen for a target card id given to SetParam. InitUI reads that card's
 * table row to find the required parent card, its minimum level and stage, and an optional
 * material card, and fills the requirement labels. OnAddCard opens a card picker filtered by those
 * limits; the chosen card's guid drives refreshUI, which looks up the soul and jade cost and shows
 * current beside projected stats. OnConfirm checks resources and asks for confirmation, then
 * OnSendAdvStarRequest sends the request. The result comes back only through a dirty flag that
 * Update polls, which starts a timed chain of effects, sounds and the result panel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class UIBuduiShengxing : MonoBehaviour
{
    public GameObject       m_kAnchor;

    public GameObject       m_kAdvPanel;
    public GameObject       m_kAddCard;
    public GameObject       m_kAddCardBg;

    public GameObject       m_kDetail;
    public UIAdvStarNotice  m_kNoticPanel;
    public UICardDetail     m_kDetailPanel;
    public UILabel          m_kLabOblation;
    public UILabel          m_kLabAdvCondition;
    public UILabel          m_kLabLevelCondition;
    public UILabel          m_kNeedSoul;
    public UILabel          m_kNeedJade;
    public GameObject       m_kBtnDetail;
    public GameObject       m_kBtnDetailBg;
    public GameObject       m_kBtnAdvStar;
    public GameObject       m_kBtnAdvStarBg;

    public GameObject       m_kBtnComfirm;

    public GameObject       m_kSuccessPanel;
    public UILabel          m_kLabSuccessText;
    public UILabel          m_kLabCardName;
    public GameObject       m_kFxDefault;
    public GameObject       m_kFxSuccess;
    public GameObject       m_kStop;
    public GameObject       m_kSuccessConfirm;
    public GameObject       m_kHelp;

    public UILabel          m_kCurName;
    public UILabel          m_kCurWu;
    public UILabel          m_kCurZhi;
    public UILabel          m_kCurBing;
    public UILabel          m_kCurZhan;
    public UILabel          m_kCurLevel;

    public UILabel          m_kTargetName;
    public UILabel          m_kTargetWu;
    public UILabel          m_kTargetZhi;
    public UILabel          m_kTargetBing;
    public UILabel          m_kTargetZhan;
    public UILabel          m_kTargetLevel;

    UIPortraitByGuid        m_kCardPortrait;

    private GameObject              m_kTitle;

    private CSVCard.Item            m_kBigCardItem;

    private CSVCard.Item            kParentCard;
    private Card                    kCurCard;

    private int                     m_nBigCardCSVID;
    private int                     m_nParentCSVID;
    private int                     m_nParentGuid;
    private int                     m_nMaterialId;
    private int                     m_nLimitLevel;
    private int                     m_nLimitAdvLevel;
    private int                     m_nLimitCardSoul;
    private int                     m_nLimitJade;

    /// <summary>
    /// Baseline is taken when the component is created, so only flag changes after that point start
    /// the success sequence.
    /// </summary>
    int                             m_nSuccessFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_AdvStarSuccess);

    GameObject m_kBtnKakaoFlaunt;
    UIKakaoFlaunt m_kKakaoFlaunt;
    /// <summary>
    /// When CSVUtility.IsKakao() is true, the success confirm button is cloned as a sibling flaunt
    /// button. Its label children get new text and lose their LabelLocalizeMgr. The two buttons are
    /// then spread apart: with the confirm button at x = 0, the clone goes to x = 100 and the
    /// original moves to x = -100.
    /// </summary>
    void Awake()
    {
        if (CSVUtility.IsKakao())
        {
            m_kBtnKakaoFlaunt = NGUITools.AddChild(m_kSuccessConfirm.transform.parent.gameObject, m_kSuccessConfirm);
            for (int i = 0; i < m_kBtnKakaoFlaunt.transform.childCount; ++i)
            {
                Transform child = m_kBtnKakaoFlaunt.transform.GetChild(i);
                if (child.GetComponent<UILabel>() != null)
                {
                    child.GetComponent<UILabel>().text = ConstString.UI_KAKAOFLAUNT_BUTTON;
                    UnityEngine.Object.Destroy(child.GetComponent<LabelLocalizeMgr>());
                }
            }
            Vector3 old = m_kSuccessConfirm.transform.localPosition;
            old.x += 100;
            m_kBtnKakaoFlaunt.transform.localPosition = old;
            old.x -= 200;
            m_kSuccessConfirm.transform.localPosition = old;
            UIEventListener.Get(m_kBtnKakaoFlaunt).onClick += this.OnKakaoFlaunt;
        }
    }

    /// <summary>
    /// On a carrier data connection the player is asked first; on any other reachability state the
    /// flaunt goes straight ahead. Declining calls OnCancel, which does nothing.
    /// </summary>
    void OnKakaoFlaunt(GameObject go)
    {
        if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_KAKAO_FLAUNT_QUERY, OnSelectOK, OnCancel);
        }
        else
        {
            OnSelectOK();
        }
    }

    /// <summary>
    /// The first call loads the flaunt panel prefab and starts the image download, which shows the
    /// panel once filled. Later calls only reactivate the panel already loaded, so the image is
    /// fetched once per screen instance.
    /// </summary>
    void OnSelectOK()
    {
        if (m_kKakaoFlaunt == null)
        {
            GameObject obj = ResourceMgr.LoadUIResources("UI/UI_KAKAOFlaunt_Prefab");
            m_kKakaoFlaunt = obj.GetComponent<UIKakaoFlaunt>();
        }
        else
        {
            m_kKakaoFlaunt.gameObject.SetActive(true);
            return;
        }
        StartCoroutine(_flauntCard(m_nBigCardCSVID));
    }
    void OnCancel()
    {

    }
    /// <summary>
    /// Downloads an image named by the card id. The wait is cut off once more than one second has
    /// passed since start, and any non-empty error ends the coroutine without showing the panel.
    /// The numeric code passed to Fill depends only on the SDK channel type.
    /// </summary>
    IEnumerator _flauntCard(int csvid)
    {
        float start = Time.time;
        WWW stream = new WWW(ConstString.UI_KAKAOFLAUNT_URL + csvid.ToString() + ".png");
        yield return stream;
        while (!stream.isDone)
        {
            if (Time.time - start > 1.0f) yield break;
            yield return null;
        }
        if (stream.error != null && stream.error.Length > 0)
        {
            yield break;
        }
        CSVCard.Item item = CSVCard.Instance().GetItem(csvid);
        if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.SelteNor_Kakao_Kakao)
        {
            m_kKakaoFlaunt.Fill("hero", item.strName, "2941", stream.bytes);
        }
        else
        {
            m_kKakaoFlaunt.Fill("hero", item.strName, "2446", stream.bytes);            
        }
        m_kKakaoFlaunt.gameObject.SetActive(true);
        Debug.Log("flaunt success." + csvid);
    }
    // Use this for initialization
	void Start () 
    {
        // Click handlers are wired here, but the screen's content is built only when SetParam is
        // called.
        UIEventListener.Get(m_kAddCard).onClick += this.OnAddCard;

        UIEventListener.Get(m_kBtnDetail).onClick += this.ChangePanel;
        UIEventListener.Get(m_kBtnAdvStar).onClick += this.ChangePanel;

        UIEventListener.Get(m_kBtnComfirm).onClick += this.OnConfirm;

        UIEventListener.Get(m_kSuccessConfirm).onClick += this.OnExit;

        UIEventListener.Get(m_kHelp).onClick += this.OnHelp;

	}

    /// <summary>
    /// Any change in the flag value, not only an increase, triggers AdvStarSuccess once, after
    /// which the new value becomes the baseline.
    /// </summary>
    void Update()
    {
        int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_AdvStarSuccess);
        if (m_nSuccessFlag != flag)
        {
            AdvStarSuccess();
            m_nSuccessFlag = flag;
        }
    }

    /// <summary>
    /// Destroys the flaunt panel loaded by OnSelectOK and the cloned button made in Awake. Either
    /// may be null if the flaunt path never ran.
    /// </summary>
    void OnDestroy()
    {
        if(m_kKakaoFlaunt != null)
        {
            GameObject.Destroy(m_kKakaoFlaunt.gameObject);
            m_kKakaoFlaunt = null;
        }
        if(m_kBtnKakaoFlaunt != null)
        {
            GameObject.Destroy(m_kBtnKakaoFlaunt.gameObject);
            m_kBtnKakaoFlaunt = null;
        }
    }

    /// <summary>
    /// Switches between the detail and upgrade tabs and their highlight backgrounds. Clicks from
    /// any other object change nothing.
    /// </summary>
    private void ChangePanel(GameObject kGo)
    {
        if(kGo == m_kBtnDetail)
        {
            m_kBtnDetailBg.SetActive(true);
            m_kBtnAdvStarBg.SetActive(false);

            m_kDetailPanel.gameObject.SetActive(true);
            m_kAdvPanel.gameObject.SetActive(false);
        }
        else if(kGo == m_kBtnAdvStar)
        {
            m_kBtnDetailBg.SetActive(false);
            m_kBtnAdvStarBg.SetActive(true);

            m_kDetailPanel.gameObject.SetActive(false);
            m_kAdvPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Steps run in order and each failed lookup returns early. If the parent card or the stage row
    /// is missing, the limits and condition labels stay unset, and ChangePanel is never reached.
    /// </summary>
    private void InitUI()
    {
        // init bottom panel
        m_kDetail.SetActive(false);

        // prepare title
        m_kTitle = UIManager.GetTitleUI();
        UIManager.AddChild(m_kAnchor, m_kTitle);
        // Fixed offset for the shared title bar under m_kAnchor.
        m_kTitle.transform.localPosition = new Vector3(0f, 285.2761f, -80f);
        m_kTitle.GetComponent<UITitle>().SetTitleType(1);

        // load Big card Item
        m_kBigCardItem = CSVCard.Instance().GetItem(m_nBigCardCSVID);
        if(m_kBigCardItem == null)
        {
            return;
        }

        Card smtCard = new Card(m_nBigCardCSVID, 1, 0);
        if (smtCard == null)
            return;
        m_kDetailPanel.SetCardData(smtCard, 0);

        // init UI
        UIRemoteCard kRemoteCard = UICardFactory.GetUIRemoteCard();
        kRemoteCard.transform.parent = m_kAnchor.transform;
        kRemoteCard.SetReomoteCard(smtCard);
        kRemoteCard.transform.localPosition = new Vector3(-260.0f, -5.0f, -1.0f);
        kRemoteCard.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        kRemoteCard.gameObject.SetActive(true);

        // The parent card is the one the player must supply. Its CSV id becomes the only id the
        // picker keeps in OnAddCard.
        m_nParentCSVID = m_kBigCardItem.nParentID;
        kParentCard = CSVCard.Instance().GetItem(m_nParentCSVID);
        if(kParentCard == null)
        {
            return;
        }

        m_kLabOblation.text = ConstString.UI_AdvStar_NeedCard + kParentCard.strName;

        // The required stage is used as the key into CSVCardAdvanced, only to get the prefix text
        // for the stage label.
        CSVCardAdvanced.Item kCardAdv = CSVCardAdvanced.Instance().GetItem(m_kBigCardItem.nParentLimStage);
        if (kCardAdv == null)
        {
            return;
        }
        
        // These limits become the lower bounds of the picker's level and stage filters.
        m_nLimitLevel = m_kBigCardItem.nParentLimLevel;
        m_nLimitAdvLevel = m_kBigCardItem.nParentLimStage;

        m_kLabAdvCondition.text = string.Format(ConstString.UI_AdvStar_LevelLimit, kCardAdv.strPrefix);
        m_kLabLevelCondition.text = string.Format(ConstString.UI_AdvStar_AdvanceLimit, m_kBigCardItem.nParentLimLevel);

        // The material card is optional. When set, its portrait is shown grayed unless the player
        // owns at least one card with that CSV id, and OnConfirm repeats the same ownership check.
        if(m_kBigCardItem.nMaterialID != SYSCardSystem.INVALID_GUID)
        {
            m_nMaterialId = m_kBigCardItem.nMaterialID;

            m_kNoticPanel.SetNotic(m_nMaterialId);

            UIPortraitByGuid kPortrait = UICardFactory.GetUIPortraitByGuid();
            kPortrait.transform.parent = m_kAdvPanel.transform;
            kPortrait.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            kPortrait.gameObject.transform.localPosition = new Vector3(377.0f, -107.0f, -1.0f);
            kPortrait.SetCard(m_nMaterialId);

            int nGuid = Singleton<SYSCardSystem>.Instance().GetCardByCSVID(m_nMaterialId);
            if(nGuid != SYSCardSystem.INVALID_GUID)
            {
                kPortrait.gameObject.SetActive(true);
            }
            else
            {
                kPortrait.SetGray();
                kPortrait.gameObject.SetActive(true);
            }

            // add event
            BoxCollider kBoxCollider = kPortrait.gameObject.AddComponent<BoxCollider>();
            if(kBoxCollider == null)
            {
                return;
            }
            UIEventListener.Get(kPortrait.gameObject).onClick += this.OnClickMeterial;
            kBoxCollider.size = new Vector3(100.0f, 100.0f, 1.0f);
        }

        // This portrait is only created here. refreshUI parents, positions and shows it once a
        // card has been chosen.
        m_kCardPortrait = UICardFactory.GetUIPortraitByGuid();


        ChangePanel(m_kBtnDetail);


    }

    private void OnClickMeterial(GameObject kGo)
    {
        m_kNoticPanel.gameObject.SetActive(true);
    }



    /// <summary>
    /// Must be called after instantiation for the screen to show anything. An INVALID_GUID id
    /// closes the screen instead of building it.
    /// </summary>
    public void SetParam(int nCSVID)
    {
        if(nCSVID == SYSCardSystem.INVALID_GUID)
        {
            Singleton<UIManager>.Instance().CloseAdvStarUI();
            return;
        }
        m_nBigCardCSVID = nCSVID;
        InitUI();
    }

    private void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseAdvStarUI();
    }

    #region 
    /// <summary>
    /// Builds a single-select picker that keeps only cards meeting all three filters. Levels run
    /// from m_nLimitLevel up to the system maximum, stages from m_nLimitAdvLevel up to 3, and the
    /// CSV id must be the parent's. For example, limits of level 30 and stage 2 keep cards of level
    /// 30 or higher at stage 2 or 3.
    /// </summary>
    private void OnAddCard(GameObject kGo)
    {
        GameObject kUI = Singleton<UIManager>.Instance().ShowSelectCardUI();
        if (kUI == null)
            return;

        UICardSelect kSelectCard = kUI.GetComponent<UICardSelect>();
        kSelectCard.m_eventOnCardSelect += this.OnCardSelectUIOK;
        kSelectCard.m_eventOnCardSelectCancel += this.OnCardSelectUICancel;

        CardFilterController kFilterController = new CardFilterController();

        CardLevelFilter kLevelFilter = new CardLevelFilter(CardLevelFilter.Level_FILTER_TYPE.AFT_KEEP);
        CardAdvLevelFilter kAdvLevelFilter = new CardAdvLevelFilter(CardAdvLevelFilter.ADV_FILTER_TYPE.AFT_KEEP);
        CardCSVIDFilter kCSVIDFilter = new CardCSVIDFilter(CardCSVIDFilter.CSV_ID_FILTER_TYPE.TIFT_KEEP);
        int nI = 0;

        for (nI = m_nLimitLevel; nI <= Singleton<SYSCardSystem>.Instance().GetMaxCardLevel(); ++nI)
            kLevelFilter.AddLevel(nI);

        for (nI = m_nLimitAdvLevel; nI <= 3; ++nI)
            kAdvLevelFilter.AddAdvLevel(nI);

        kCSVIDFilter.AddCSVID(m_nParentCSVID);

        kFilterController.AddFilter(kLevelFilter);
        kFilterController.AddFilter(kAdvLevelFilter);
        kFilterController.AddFilter(kCSVIDFilter);


        CardSorter kSorter = new CardSorter();

        CardAdvLevelComparer kALComparer = new CardAdvLevelComparer(CardAdvLevelComparer.LEVEL_SORT_TYPE.LST_BIG_IN_FRONT);
        CardLevelComparer kLComparer = new CardLevelComparer(CardLevelComparer.LEVEL_SORT_TYPE.LST_BIG_IN_FRONT);
        CardAbilityComparer kAbiComparer = new CardAbilityComparer(ECardAbility.CA_Zhanli, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT, 0);

        // Comparers are added in this order: combat ability, then stage, then level, each with the
        // larger value first.
        kSorter.AddComparer(kAbiComparer);
        kSorter.AddComparer(kALComparer);
        kSorter.AddComparer(kLComparer);

        CardListGenerator kCardGenerator = new CardListGenerator();
        kCardGenerator.SetFitlerController(kFilterController);
        kCardGenerator.SetSorter(kSorter);

        kSelectCard.SetParams(kCardGenerator, ESelectMode.SM_Single, ESelectSortType.SST_None,
            false, null);
    }

    /// <summary>
    /// Only the first guid is used, which matches the single-select mode set in OnAddCard. An empty
    /// list leaves the previous choice in place.
    /// </summary>
    private void OnCardSelectUIOK(List<int> kList)
    {
        if (kList.Count == 0)
            return;

        m_nParentGuid = kList[0];

        refreshUI();
    }

    private void OnCardSelectUICancel(List<int> nCardList)
    {
    }

    /// <summary>
    /// Finds the first CSVCardAdvanceLevel row whose quality, level and stage equal the chosen
    /// card's. That row gives the soul and jade cost and the level and stage the card will have
    /// afterwards. If no row matches, the costs keep their earlier values and the target is
    /// computed at level 0 and stage 0.
    /// </summary>
    private void refreshUI()
    {
        kCurCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nParentGuid);
        int BigLevel = 0, BigAdv = 0;
        foreach (KeyValuePair<int, CSVCardAdvanceLevel.Item> var in CSVCardAdvanceLevel.Instance().m_kItems)
        {
            CSVCardAdvanceLevel.Item item = var.Value;
            if (item.nQuality == kCurCard.Quality() && item.nCardLevel == kCurCard.GetLevel()
                 && item.nStage == kCurCard.GetAdvancedLevel())
            {
                m_nLimitCardSoul = item.nCardSoul;
                m_nLimitJade = item.nJade;
                BigLevel = item.nFinalLevel;
                BigAdv = item.nFinalAdvLevel;
                m_kNeedSoul.text = item.nCardSoul.ToString();
                m_kNeedJade.text = item.nJade.ToString();
                break;
            }
        }

        if (m_kCardPortrait != null)
        {
            m_kCardPortrait.transform.parent = m_kAdvPanel.transform;
            m_kCardPortrait.gameObject.transform.localPosition = new Vector3(255.0f, -108.0f, -1.0f);
            m_kCardPortrait.gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_kCardPortrait.SetGuid(m_nParentGuid);
            m_kCardPortrait.gameObject.SetActive(true);
            m_kAddCardBg.SetActive(false);
        }

        // cal ability 
        // cal cur ability
        int nWuli = 0, nZhili = 0, nBingli = 0, nZhanli = 0;
        Dictionary<ECardBonusType, int> dict = new Dictionary<ECardBonusType, int>();
        int nLevel = kCurCard.GetLevel();
        // Current stats are read by guid with the full bonus set, all four calls sharing one bonus
        // dictionary.
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nParentGuid, null, ECardAbility.CA_Wuli, out nWuli, SYSCardSystem.FullAbilityBonusType, ref dict);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nParentGuid, null, ECardAbility.CA_Zhili, out nZhili, SYSCardSystem.FullAbilityBonusType, ref dict);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nParentGuid, null, ECardAbility.CA_Bingli, out nBingli, SYSCardSystem.FullAbilityBonusType, ref dict);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nParentGuid, null, ECardAbility.CA_Zhanli, out nZhanli, SYSCardSystem.FullAbilityBonusType, ref dict);


        
        string strName = kCurCard.Name();
        m_kCurName.text = strName;
        m_kCurLevel.text = nLevel.ToString();
        m_kCurWu.text = nWuli.ToString();
        m_kCurZhi.text = nZhili.ToString();
        m_kCurBing.text = nBingli.ToString();
        m_kCurZhan.text = nZhanli.ToString();

        // cal tar ability
        Card targetCard = kCurCard.Clone();
        if (targetCard == null)
            return;

        targetCard.SetCsvId(m_nBigCardCSVID);
        targetCard.SetLevel(BigLevel);
        targetCard.SetAdvancedLevel(BigAdv);

        int _nWuli = 0, _nZhili = 0, _nBingli = 0, _nZhanli = 0;

        Singleton<SYSCardSystem>.Instance().GetCardAbility(SYSCardSystem.INVALID_GUID, targetCard, ECardAbility.CA_Wuli, out _nWuli, null, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(SYSCardSystem.INVALID_GUID, targetCard, ECardAbility.CA_Zhili, out _nZhili, null, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(SYSCardSystem.INVALID_GUID, targetCard, ECardAbility.CA_Bingli, out _nBingli, null, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(SYSCardSystem.INVALID_GUID, targetCard, ECardAbility.CA_Zhanli, out _nZhanli, null, 0);

        m_kTargetName.text = targetCard.Name();
        m_kTargetWu.text = _nWuli.ToString();
        m_kTargetZhi.text = _nZhili.ToString();
        m_kTargetBing.text = _nBingli.ToString();
        m_kTargetZhan.text = _nZhanli.ToString();
        m_kTargetLevel.text = BigLevel.ToString();

        m_kDetail.SetActive(true);
    }
    #endregion
    /// <summary>
    /// Checks run in a fixed order: a card was selected, then card soul, then jade, then the
    /// material. The first failure posts a notice and stops. Only when all pass is the confirmation
    /// dialog shown.
    /// </summary>
    private void OnConfirm(GameObject kGo)
    {
        if(m_nParentGuid == SYSCardSystem.INVALID_GUID)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Smriti_SelectOutCardError);
            return;
        }

        if(SYSInfoSystem.Instance().GetCardSoul() < m_nLimitCardSoul)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
            return;
        }

        if(SYSInfoSystem.Instance().GetJade() < m_nLimitJade)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_AdvStar_NoJade);
            return;
        }

        string strText;

        // The missing-material notice shows the target card's name, not the material's.
        if (m_kBigCardItem.nMaterialID != SYSCardSystem.INVALID_GUID &&
            Singleton<SYSCardSystem>.Instance().GetCardByCSVID(m_nMaterialId) == SYSCardSystem.INVALID_GUID)
        {
            strText = m_kBigCardItem.strName;
            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_Card_NoMaterial, strText));
            return;
        }

        string currentName = Singleton<SYSCardSystem>.Instance().GetCardQualityName(kParentCard.nQuality);
        string TargetName = Singleton<SYSCardSystem>.Instance().GetCardQualityName(m_kBigCardItem.nQuality);
        // Target text is the quality name joined to the card name with a middle dot.
        string strName = string.Format( ConstString.UI_AdvStar_AskConfirm, kCurCard.Name(),  TargetName+"·" + m_kBigCardItem.strName);
        GameObject kUI = Singleton<UIManager>.Instance().ShowConfirmAskUI(strName);
        kUI.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += this.OnSendAdvStarRequest;
        kUI.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += this.OnCloseAskUI;

    }

    private void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

        
    /// <summary>
    /// The material guid is looked up again at send time, so it is whichever owned card
    /// GetCardByCSVID returns now. The screen reacts to the result only through the dirty flag in
    /// Update.
    /// </summary>
    private void OnSendAdvStarRequest()
    {
        Singleton<SYSCardSystem>.Instance().AdvStar(m_nParentGuid, Singleton<SYSCardSystem>.Instance().GetCardByCSVID(m_nMaterialId), m_nBigCardCSVID);
    }

    /// <summary>
    /// Starts the success sequence: effects and upgrade sound now, card voice 1.5 seconds later,
    /// and the result panel 3 seconds after that, 4.5 seconds in total.
    /// </summary>
    private void AdvStarSuccess()
    {
        m_kStop.SetActive(true);
        m_kFxDefault.SetActive(false);
        m_kFxSuccess.SetActive(true);
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "UIAudio/UIAdvanceStar", false);

        Invoke("PlayCardSound", 1.5f);
    }

    /// <summary>
    /// If the target card row cannot be found, the chain stops here and the result panel never
    /// appears.
    /// </summary>
    private void PlayCardSound()
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(m_nBigCardCSVID);
        if (kItem == null)
            return;
        
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, kItem.strSkillVoice, false);

        Invoke("ShowResultNotice", 3.0f);
    }

    /// <summary>
    /// Shows the target quality name in the success text and the target card's name followed by an
    /// exclamation mark.
    /// </summary>
    private void ShowResultNotice()
    {
        m_kLabSuccessText.text = string.Format(ConstString.UI_AdvStar_GetCard, Singleton<SYSCardSystem>.Instance().GetCardQualityName(m_kBigCardItem.nQuality)); 

        m_kLabCardName.text = m_kBigCardItem.strName + "!";
        m_kSuccessPanel.SetActive(true);
    }

    private void OnExit(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseAdvStarUI();
    }

    /// <summary>
    /// Moves the help window by -1 on z from where ShowHelpUI placed it.
    /// </summary>
    private void OnHelp(GameObject kGo)
    {
        GameObject kHelpUI = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_AdvanceStarSelect);

        if(kHelpUI == null)
        {
            return;
        }

        kHelpUI.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);
    }
}
