/*
 * Drives a two-slot card screen. The player first picks a right-hand card, then a left-hand card
 * whose candidate list is filtered by the right card's quality, then picks normal or advance mode
 * and sees alternating current/preview stats and costs before confirming. The selection callbacks
 * store the two guids and call RefreshUI. When both guids are set, RefreshUI asks SYSCardSystem
 * for a preview card per slot, starts the component's animation, and ends in RefreshCost. Update
 * flips the preview labels each time the animation nears its end, and watches a player-data dirty
 * flag to play the success effect and re-read the screen after SmritiCard has run. Order matters:
 * SelectLCard refuses to open without a right card, and choosing a new right card clears the left
 * one.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICardSmriti : MonoBehaviour 
{
    //按钮引用列表
    public GameObject m_kBtnAddLCard;
    public GameObject m_kBtnAddLCardBg;
    public GameObject m_kBtnAddRCard;
    public GameObject m_kBtnAddRCardBg;
    public GameObject m_kBtnNormalType;
    public GameObject m_kBtnAdvanceType;
    public GameObject m_kBtnConfirm;    
    public GameObject m_kBtnHelp;
    public GameObject m_kFxSuccess;
    public GameObject m_kObjLeftLabel;
    public GameObject m_kObjRightLabel;

    //文本引用列表
    public UILabel m_kLabLCardName;
    public UILabel m_kLabRCardName;
    public UILabel m_kLabNeedSmrit;
    public UILabel m_kLabNeedDiamond;
    public UILabel m_kLabStoneLose;
    public UILabel m_kLabConfirmText;
    public UILabel m_kLabLName;
    public UILabel m_kLabLlevel;
    public UILabel[] m_kLabLStoneArr;
    public UILabel m_kLabLZhanli;
    public UILabel m_kLabRName;
    public UILabel m_kLabRlevel;
    public UILabel[] m_kLabRStoneArr;
    public UILabel m_kLabRZhanli;
    public UILabel m_kLabUsingState;
    public UITexture m_kSprConfirmBg;
    public UISprite m_kSprNormalTypeBg;
    public UISprite m_kSprAdvanceTypeBg;
    public UIWidgetAlphaCtrl m_kWidgetL;
    public UIWidgetAlphaCtrl m_kWidgetR;
    public UILabel m_kLabStatic01;
    public UILabel m_kLabStatic02;

    //头像引用
    private UIPortraitByGuid m_kLCardPortrait;
    private UIPortraitByGuid m_kRCardPortrait;

    /// <summary>
    /// Current and preview cards per slot. The NextTmp fields hold either the preview card or null,
    /// and ShowDesc toggles them so the labels alternate between live and previewed values.
    /// </summary>
    private Card m_kLCurCard = new Card();
    private Card m_kLNextCard;
    private Card m_kLNextTmpCard;
    private Card m_kRCurCard = new Card();
    private Card m_kRNextCard;
    private Card m_kRNextTmpCard;
    /// <summary>
    /// Reset to false by RefreshUI when both slots are filled, and raised by GetCardDescByCard when
    /// any previewed level, stone or zhanli value is higher than the current one. When it stays
    /// false, OnConfirm adds an extra notice to its prompt.
    /// </summary>
    private bool m_bHasUpgrade = false;
    /// <summary>
    /// Cast to int and passed to SYSCardSystem as the mode, so the enum values 1 and 2 are what the
    /// card system receives.
    /// </summary>
    private ESmritType m_eType = ESmritType.EST_Normal;

    /// <summary>
    /// INVALID_GUID marks an empty slot, and every branch in this class tests against it before
    /// looking a card up.
    /// </summary>
    private int m_nLCardGuid = SYSCardSystem.INVALID_GUID;
    private int m_nRCardGuid = SYSCardSystem.INVALID_GUID;

    /// <summary>
    /// Snapshot of the dirty flag taken when the component is created. Update reacts to any change
    /// in the value, not to a particular value.
    /// </summary>
    private int m_nDirtyResult = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_SmritiCard);
    private string m_strLCardNextDesc = string.Empty;
    private string m_strRCardCurDesc = string.Empty;
    private string m_strRCardNextDesc = string.Empty;
    

    private enum ESmritType 
    {
        EST_Normal = 1,
        EST_Advance = 2,
    }

    /// <summary>
    /// Both type buttons share ChangeType, which tells them apart by comparing the sender with
    /// m_kBtnNormalType.
    /// </summary>
    void Start()
    {
        //为按钮注册回调
        UIEventListener.Get(m_kBtnAddLCard).onClick += SelectLCard;
        UIEventListener.Get(m_kBtnAddRCard).onClick += SelectRCard;
        UIEventListener.Get(m_kBtnNormalType).onClick += ChangeType;
        UIEventListener.Get(m_kBtnAdvanceType).onClick += ChangeType;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;

        InitUI();
    }

    private void InitUI()
    {
       

        m_kLabLCardName.gameObject.SetActive(true);
        m_kLabRCardName.gameObject.SetActive(true);
        m_kLabLCardName.text = ConstString.UI_CARD_SMRITI_Select;
        m_kLabRCardName.text = ConstString.UI_CARD_SMRITI_Req_Select;
        m_kLabNeedSmrit.text = "0";
        m_kLabNeedDiamond.text = "0";

        // The portrait is created and parented only once. The null guard keeps a repeated InitUI
        // from adding a second portrait under the button.
        if (null == m_kLCardPortrait)
        {
            m_kLCardPortrait = UICardFactory.GetUIPortraitByGuid();

            UIManager.AddChild(m_kBtnAddLCard, m_kLCardPortrait.gameObject);
            m_kLCardPortrait.gameObject.transform.localPosition = new Vector3(0, 0, -1);
            m_kLCardPortrait.gameObject.GetComponent<UIPortrait>().SetKilled(false);
            // Stays hidden until RefreshUI assigns a guid to this slot.
            m_kLCardPortrait.gameObject.SetActive(false);
        }
        if (null == m_kRCardPortrait)
        {
            m_kRCardPortrait = UICardFactory.GetUIPortraitByGuid();

            UIManager.AddChild(m_kBtnAddRCard, m_kRCardPortrait.gameObject);
            m_kRCardPortrait.gameObject.transform.localPosition = new Vector3(0, 0, -1);
            m_kRCardPortrait.gameObject.GetComponent<UIPortrait>().SetKilled(false);
            m_kRCardPortrait.gameObject.SetActive(false);
        }
       
        // Dimmed confirm state. RefreshCost raises both alphas to 1 only when both resources are
        // sufficient.
        m_kSprConfirmBg.alpha = 0.7f;
        m_kLabConfirmText.alpha = 0.7f;
        // The mode buttons stay hidden until onSelectRCardOK decides which of them to show for the
        // chosen right card.
        m_kBtnNormalType.SetActive(false);
        m_kBtnAdvanceType.SetActive(false);
        m_kLabStoneLose.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the mode and swaps the two sprite names so the clicked button gets
    /// ChooseButton01_Atlas. It then formats the stone-loss text and refreshes the whole screen, so
    /// costs and previews follow the new mode.
    /// </summary>
    private void ChangeType(GameObject kGo)
    {
        string strNeedStone = string.Empty;
        if (kGo == m_kBtnNormalType)
        {
            m_eType = ESmritType.EST_Normal;
            m_kSprNormalTypeBg.spriteName = "ChooseButton01_Atlas";
            m_kSprAdvanceTypeBg.spriteName = "ChooseButton02_Atlas";
            strNeedStone = "50%";
        }
        else
        {
            m_eType = ESmritType.EST_Advance;
            m_kSprNormalTypeBg.spriteName = "ChooseButton02_Atlas";
            m_kSprAdvanceTypeBg.spriteName = "ChooseButton01_Atlas";
            strNeedStone = "100%"; 
        }
        // A right card of quality 5 or more always shows "100%". For example, quality 5 in normal
        // mode shows "100%", not "50%".
        if (m_nRCardGuid != SYSCardSystem.INVALID_GUID)
        {
            Card kRCard = SYSCardSystem.Instance().FindOneCard(m_nRCardGuid);
            if (null == kRCard)
            {
                // If the right guid cannot be found, m_eType and the sprites are already changed,
                // but the text and RefreshUI are skipped.
                return;
            }
            if (kRCard.Quality() >= 5)	//5星以上必须是100%
            {
                strNeedStone = "100%";
            }
        }
       
        m_kLabStoneLose.text = string.Format(ConstString.UI_Smriti_Desc, strNeedStone);
        RefreshUI();
    }

    /// <summary>
    /// Needs the right card first, because its quality drives the filters. Without it, only a
    /// message is shown.
    /// </summary>
    private void SelectLCard(GameObject kGo)
    {
        Card rCard = SYSCardSystem.Instance().FindOneCard(m_nRCardGuid);
        if (null == rCard)
        {
            UIManager.Instance().ShowMessageUI(ConstString.Smriti_SelectInCardError);
            return;
        }
        CardFilterController kCardFilter = new CardFilterController();
        CardQualityFilter kCardQualityFilter = new CardQualityFilter(CardQualityFilter.FILTER_TYPE.FT_KEEP);
        CardAdvLevelFilter kCardAdvLevelFilter = new CardAdvLevelFilter(CardAdvLevelFilter.ADV_FILTER_TYPE.AFT_KEEP);
        CardGuidFilter kCardGuidFilter = new CardGuidFilter();
        CardUsingFilter kCardUsingFilter = new CardUsingFilter(CardUsingFilter.USING_FILTER_TYPE.UFT_KEEP,false);
        CardCommonFilter kCardCommonFilter = new CardCommonFilter(CardCommonFilter.COMMON_FILTER_TYPE.CFT_KEEP);

        // Both the current left guid and, when set, the right guid go into the guid filter.
        kCardGuidFilter.AddGuid(m_nLCardGuid);
        if (SYSCardSystem.INVALID_GUID != m_nRCardGuid)
        {
            kCardGuidFilter.AddGuid(m_nRCardGuid);
        }

        kCardUsingFilter.AddUsingState(ECardUsingState.CUS_Free);

		int nQuality = rCard.Quality();
     
        kCardQualityFilter.AddQuality(nQuality);

		// Quality 5 and above adds only advanced level 0 to the adv-level filter, while lower
		// qualities add levels 2 and 3. Both paths add common value 0.
		if (nQuality >= 5) 
		{
			kCardAdvLevelFilter.AddAdvLevel(0);
            kCardCommonFilter.AddCommon(0);
		} 
        else
        {
            kCardAdvLevelFilter.AddAdvLevel(2);
			kCardAdvLevelFilter.AddAdvLevel(3);
            kCardCommonFilter.AddCommon(0);
        }
        
        kCardFilter.AddFilter(kCardAdvLevelFilter);
        kCardFilter.AddFilter(kCardQualityFilter);
        kCardFilter.AddFilter(kCardGuidFilter);
        kCardFilter.AddFilter(kCardUsingFilter);
        kCardFilter.AddFilter(kCardCommonFilter);
        // Comparers are added in order, quality first and zhanli second, both built with the
        // BIG_IN_FRONT setting.
        CardSorter kCardSorter = new CardSorter();
        CardQualityComparer kCardQualityComparer = new CardQualityComparer(CardQualityComparer.QUALITY_SORT_TYPE.QST_BIG_IN_FRONT);
        CardAbilityComparer kCardAbilityComparer = new CardAbilityComparer(ECardAbility.CA_Zhanli, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT);
        kCardSorter.AddComparer(kCardQualityComparer);
        kCardSorter.AddComparer(kCardAbilityComparer);
        CardListGenerator kCardListGenerator = new CardListGenerator();
        kCardListGenerator.SetFitlerController(kCardFilter);
        kCardListGenerator.SetSorter(kCardSorter);

		GameObject kUICardSelect = UIManager.Instance().ShowSelectCardUI();
		// If the selection screen cannot be shown, nothing is subscribed and the slot stays as it
		// was.
		if(null == kUICardSelect) 
			return;

		UICardSelect kUICard = kUICardSelect.GetComponent<UICardSelect>();
		kUICard.m_eventOnCardSelect += onSelectLCardOK;
		kUICard.m_eventOnCardSelectCancel += onSelectLCardCancel;
        // Single-select mode, so the OK handler reads only the first guid of the returned list.
        kUICard.SetParams(kCardListGenerator, ESelectMode.SM_Single, ESelectSortType.SST_None, false, string.Format(ConstString.UI_Card_Filter_Use));
    }

    /// <summary>
    /// Expects at least one guid in the list. Only the first is stored before the screen is
    /// rebuilt.
    /// </summary>
    void onSelectLCardOK(List<int> nCardList)
	{
        m_nLCardGuid = nCardList[0];
        
        RefreshUI();
    }

	void onSelectLCardCancel(List<int> nCardList)
	{

    }

    /// <summary>
    /// Unlike SelectLCard, it has no precondition, so the right card can be chosen or replaced at
    /// any time.
    /// </summary>
    private void SelectRCard(GameObject kGo)
    {
        CardFilterController kCardFilter = new CardFilterController();
        CardAdvLevelFilter kCardAdvLevelFilter = new CardAdvLevelFilter(CardAdvLevelFilter.ADV_FILTER_TYPE.AFT_REMOVE);
        CardQualityFilter kCardQualityFilter = new CardQualityFilter(CardQualityFilter.FILTER_TYPE.FT_ELIMINATE);
        CardGuidFilter kCardGuidFilter = new CardGuidFilter();

        kCardFilter.AddFilter(kCardAdvLevelFilter);
        kCardFilter.AddFilter(kCardQualityFilter);
        if (SYSCardSystem.INVALID_GUID != m_nLCardGuid)
        {
            kCardGuidFilter.AddGuid(m_nLCardGuid);
        }
        
        CardSorter kCardSorter = new CardSorter();
        CardQualityComparer kCardQualityComparer = new CardQualityComparer(CardQualityComparer.QUALITY_SORT_TYPE.QST_BIG_IN_FRONT);
        CardAbilityComparer kCardAbilityComparer = new CardAbilityComparer(ECardAbility.CA_Zhanli, CardAbilityComparer.ABILITY_SORT_TYPE.ZST_BIG_IN_FRONT);
        kCardSorter.AddComparer(kCardQualityComparer);
        kCardSorter.AddComparer(kCardAbilityComparer);
        CardListGenerator kCardListGenerator = new CardListGenerator();
        kCardListGenerator.SetFitlerController(kCardFilter);
        kCardListGenerator.SetSorter(kCardSorter);

		GameObject kUICardSelect = UIManager.Instance().ShowSelectCardUI();
		if(null == kUICardSelect) 
			return;

		UICardSelect kUICard = kUICardSelect.GetComponent<UICardSelect>();
		kUICard.m_eventOnCardSelect += onSelectRCardOK;
		kUICard.m_eventOnCardSelectCancel += onSelectRCardCancel;
        kUICard.SetParams(kCardListGenerator, ESelectMode.SM_Single, ESelectSortType.SST_None, false);
    }

    /// <summary>
    /// Replacing the right card clears the left one, because the left candidates were filtered by
    /// the old right card's quality. RefreshUI runs before the lookup, so the left slot is shown
    /// empty even if the right card cannot be found.
    /// </summary>
    void onSelectRCardOK(List<int> nCardList)
	{
        m_nRCardGuid = nCardList[0];
        m_nLCardGuid = SYSCardSystem.INVALID_GUID;
        RefreshUI();

        Card rCard = SYSCardSystem.Instance().FindOneCard(m_nRCardGuid);
        if (null == rCard)
        {
            return;
        }
        
        m_kLabStoneLose.gameObject.SetActive(true);
        // Advance mode is applied first. For quality below 5 the second ChangeType switches to
        // normal, so a quality-3 card ends in normal mode showing "50%", with both buttons
        // visible.
        ChangeType(m_kBtnAdvanceType);
        if (rCard.Quality() >= 5) 	//5品之上卡牌只有100%1倍精进材料精进消耗方式
        {
            m_kBtnNormalType.SetActive(false);
            m_kBtnAdvanceType.SetActive(true);
        }
        else
        {
            ChangeType(m_kBtnNormalType);
            m_kBtnNormalType.SetActive(true);
            m_kBtnAdvanceType.SetActive(true);
        }
    }

    void onSelectRCardCancel(List<int> nCardList)
	{

    }

    private void OnHelp(GameObject go)
    {
        UIManager.Instance().ShowHelpUI(UIHelp.HelpItem.HI_CardSmriti);
    }
        
    /// <summary>
    /// Rebuilds everything from the two guids. Name labels fall back to the select prompts, and
    /// each filled slot is written from live card data. With both slots filled, the previews are
    /// fetched and the alternating animation restarts. Tips and portraits are then shown only for
    /// the right slots, and costs are recalculated last.
    /// </summary>
    private void RefreshUI()
    {
        //更新卡牌选择区
        string strLCardName = ConstString.UI_CARD_SMRITI_Select;
        string strRCardName = ConstString.UI_CARD_SMRITI_Req_Select;
        m_kObjLeftLabel.SetActive(false);
        m_kObjRightLabel.SetActive(false);
        if(SYSCardSystem.INVALID_GUID != m_nLCardGuid)
        {
            // Assumes a set guid always resolves to a card, since Name() is called on the result
            // directly.
            Card kLCard = SYSCardSystem.Instance().FindOneCard(m_nLCardGuid);
            strLCardName = kLCard.Name();
            GetCardDescByGuid(m_nLCardGuid, m_kLabLName, m_kLabLlevel, m_kLabLStoneArr, m_kLabLZhanli);
            m_kWidgetL.m_fAlpha = 1.0f;
            m_kLabUsingState.text = string.Empty;
            m_kObjLeftLabel.SetActive(true);
            // Stopping the animation here means a single filled slot shows static live data. Only
            // the both-filled branch below restarts it.
            GetComponent<Animation>().Stop();
        }

        if (SYSCardSystem.INVALID_GUID != m_nRCardGuid)
        {
            Card kRCard = SYSCardSystem.Instance().FindOneCard(m_nRCardGuid);
            strRCardName = kRCard.Name();
            GetCardDescByGuid( m_nRCardGuid, m_kLabRName, m_kLabRlevel, m_kLabRStoneArr, m_kLabRZhanli);
            m_kWidgetR.m_fAlpha = 1.0f;
            m_kLabUsingState.text = string.Empty;
            m_kObjRightLabel.SetActive(true);
            GetComponent<Animation>().Stop();
        }
        if (m_nLCardGuid != SYSCardSystem.INVALID_GUID && m_nRCardGuid != SYSCardSystem.INVALID_GUID)//开始播放动画
        {
            // Cleared before ShowDesc so it reflects only the comparisons for the current pair of
            // cards.
            m_bHasUpgrade = false;
            m_kObjLeftLabel.SetActive(true);
            m_kObjRightLabel.SetActive(true);
            m_kLabUsingState.gameObject.SetActive(true);
            m_kLCurCard = SYSCardSystem.Instance().FindOneCard(m_nLCardGuid);
            // The right guid is passed first and the left guid second, together with the mode, for
            // both preview calls.
            SYSCardSystem.GetAssCard(m_nRCardGuid, m_nLCardGuid, (int)m_eType, out m_kLNextCard);
            m_kRCurCard = SYSCardSystem.Instance().FindOneCard(m_nRCardGuid);
            SYSCardSystem.GetSmritiCard(m_nRCardGuid, m_nLCardGuid, (int)m_eType, out m_kRNextCard);
            
            // ShowDesc toggles the NextTmp fields, so which state appears first depends on the
            // toggle left from earlier calls. If m_kLNextTmpCard is null, the preview shows first
            // with the UI_Smriti_Use text.
            ClearText();
            ShowDesc();
            GetComponent<Animation>().Play();
        }
        m_kLabLCardName.text = strLCardName;
        m_kLabRCardName.text = strRCardName;

        //更新tips
        m_kBtnAddLCardBg.SetActive(m_nLCardGuid == SYSCardSystem.INVALID_GUID);
        m_kBtnAddRCardBg.SetActive(m_nRCardGuid == SYSCardSystem.INVALID_GUID);
        // These two static labels are optional and are only touched when assigned.
        if (m_kLabStatic01 != null)
        {
            m_kLabStatic01.gameObject.SetActive(m_nLCardGuid == SYSCardSystem.INVALID_GUID);
        }
        if (m_kLabStatic02 != null)
        {
            m_kLabStatic02.gameObject.SetActive(m_nRCardGuid == SYSCardSystem.INVALID_GUID);
        }
       

        //更新内部头像
        if (m_nLCardGuid != SYSCardSystem.INVALID_GUID)
        {
        	// A portrait's guid is updated only for a filled slot, but its visibility is set on
        	// every call.
        	m_kLCardPortrait.SetGuid(m_nLCardGuid);
        }
		m_kLCardPortrait.gameObject.SetActive(m_nLCardGuid != SYSCardSystem.INVALID_GUID);

        if (m_nRCardGuid != SYSCardSystem.INVALID_GUID)
        {
		    m_kRCardPortrait.SetGuid(m_nRCardGuid);
        }
        m_kRCardPortrait.gameObject.SetActive(m_nRCardGuid != SYSCardSystem.INVALID_GUID);

        //更新用精进石和金币
        RefreshCost();

    }

    /// <summary>
    /// Assumes each stone label array has at least four entries, matching the four stones written
    /// by the describe methods.
    /// </summary>
    private void ClearText()
    {
        m_kLabUsingState.text = string.Empty;
        m_kLabLName.text = string.Empty;
        m_kLabLlevel.text = string.Empty;
        for (int i = 0; i < 4; ++i)
        {
            m_kLabLStoneArr[i].text = string.Empty;
        }
        m_kLabLZhanli.text = string.Empty; 
       
        m_kLabRName.text = string.Empty;
        m_kLabRlevel.text = string.Empty;
        for (int i = 0; i < 4; ++i)
        {
            m_kLabRStoneArr[i].text = string.Empty;
        }
        m_kLabRZhanli.text = string.Empty;
    }

    void Update()
    {
        //在收到精进后，玩家数据有改变时，进行刷新。

        int nInfoValue = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_SmritiCard);
        // Any change in the flag counts as a completed operation. The left card is dropped because
        // it was consumed, and the stored flag is updated so this runs once per change.
        if (nInfoValue != m_nDirtyResult) 
        {
			m_nLCardGuid = SYSCardSystem.INVALID_GUID;

            // Deactivating and then activating restarts the effect object even when it is already
            // active.
            m_kFxSuccess.SetActive(false);
            m_kFxSuccess.SetActive(true);
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Smriti, "UIAudio/Smriti01");

            // Invoke looks the method up by its name string, so renaming RefreshUI silently stops
            // this delayed refresh.
            Invoke("RefreshUI", 1.5f);
            m_nDirtyResult = nInfoValue;
        }

        if (!GetComponent<Animation>().isPlaying)
        {
            return;
        }
        // When any state passes 90% of its length, the animation is restarted around a ShowDesc
        // call, so the labels flip once per cycle.
        foreach (AnimationState state in GetComponent<Animation>())
        {
            if (state.normalizedTime >= 0.9f)
            {
                GetComponent<Animation>().Stop();
                ShowDesc();
                GetComponent<Animation>().Play();
            }       
        }
    }

    /// <summary>
    /// Each call flips both slots between the preview card and null. Null makes GetCardDescByCard
    /// fall back to live data. For example, the first call shows the preview with UI_Smriti_Use,
    /// and the second shows live values with UI_Smriti_NotUse. The right slot flips in step without
    /// a state text.
    /// </summary>
    private void ShowDesc()
    {
        //左卡牌-基础信息
        if (m_kLNextTmpCard == null)
        {
            m_kLabUsingState.text = ConstString.UI_Smriti_Use;
            m_kLNextTmpCard = m_kLNextCard;
        }
        else
        {
            m_kLabUsingState.text = ConstString.UI_Smriti_NotUse;
            m_kLNextTmpCard = null;
        }

        GetCardDescByCard(m_nLCardGuid,m_kLNextTmpCard, m_kLCurCard, m_kLabLName, m_kLabLlevel, m_kLabLStoneArr, m_kLabLZhanli);

        //右卡牌
        if (m_kRNextTmpCard == null)
        {
            m_kRNextTmpCard = m_kRNextCard;
        }
        else
        {
            m_kRNextTmpCard = null;
        }

        GetCardDescByCard(m_nRCardGuid,m_kRNextTmpCard, m_kRCurCard, m_kLabRName, m_kLabRlevel, m_kLabRStoneArr, m_kLabRZhanli);
    }

    /// <summary>
    /// Only costs are refreshed here. The guids were reset and the screen redrawn in OnDisable.
    /// </summary>
    void OnEnable()
    {
        RefreshCost();
    }

    /// <summary>
    /// Uses NGUI colour tags: the cost text is white when the player holds enough and red
    /// otherwise. For example, holding 3 reels against a need of 5 shows "[FF0000]5" and leaves the
    /// confirm button at 0.7 alpha.
    /// </summary>
    void RefreshCost()
    {
        int nSmriti = 0;
        int nDiamond = 0;
        _needResDesc(out nDiamond, out nSmriti);

        bool bSmriti = false;
        bool bDiamond = false;
        if (SYSInfoSystem.Instance().GetSmritiReel() >= nSmriti)
        {
            m_kLabNeedSmrit.text = "[FFFFFF]" + nSmriti.ToString();
            bSmriti = true;
        }
        else 
        {
            m_kLabNeedSmrit.text = "[FF0000]" + nSmriti.ToString();
        }
        if (SYSInfoSystem.Instance().GetMoney() >= nDiamond)
        {
			m_kLabNeedDiamond.text = "[FFFFFF]" + nDiamond.ToString();
            bDiamond = true;
        }
        else
        {
			m_kLabNeedDiamond.text = "[FF0000]" + nDiamond.ToString();
        }
        // The confirm button is undimmed only when both checks pass. With no left card both needs
        // are 0, so any non-negative holdings pass.
        if (bSmriti && bDiamond)
        { 
            m_kSprConfirmBg.alpha = 1.0f;
            m_kLabConfirmText.alpha = 1.0f;
        }
        else
        {
            m_kSprConfirmBg.alpha = 0.7f;
            m_kLabConfirmText.alpha = 0.7f;
        }


    }

    /// <summary>
    /// The cost depends only on the left card's quality and advanced level plus the mode. The right
    /// card plays no part.
    /// </summary>
    private void _needResDesc(out int nDiamond, out int nSmriti)
    {

        nSmriti = 0;
        nDiamond = 0;
        if (SYSCardSystem.INVALID_GUID == m_nLCardGuid)
        {
            return;
        }
        int nSmritiTmp = 0;
        int nDiamondTmp = 0;
        Card lCard = SYSCardSystem.Instance().FindOneCard(m_nLCardGuid);
        // Results are read into temporaries and then copied to the out parameters.
        SYSCardSystem.Instance().GetSmritiReelDiamond(lCard.Quality(), lCard.GetAdvancedLevel(), (int)m_eType, out nSmritiTmp, out nDiamondTmp);
        nSmriti = nSmritiTmp;
        nDiamond = nDiamondTmp;
    }

    /// <summary>
    /// Writes live values for a guid. If the card is not found, the labels keep whatever text they
    /// already had.
    /// </summary>
    private void GetCardDescByGuid(int Guid, UILabel name, UILabel level, UILabel[] stoneArr, UILabel zhanli)
    {
        Card card = SYSCardSystem.Instance().FindOneCard(Guid);
        if (card == null) 
        {
            return;
        }
        name.text = card.Name();
        level.text = card.GetLevel().ToString();

        
        int[] levels = new int[4];
        int[] stars = new int[4];
        for (int i = 0; i < 4; ++i)
        {
            levels[i] = SYSCardSystem.Instance().GetStoneLevel(Guid, i);
            stars[i] = SYSCardSystem.Instance().GetStoneStar(Guid, i);
            // Each stone line is ConstString.StoneLevel filled with that stone's level and star.
            stoneArr[i].text = string.Format(ConstString.StoneLevel, levels[i], stars[i]);
        }
        int nCardZhanli = 0;
        // A null card argument is passed here, while GetCardDescByCard passes a card object for
        // the same guid.
        SYSCardSystem.Instance().GetCardAbility(Guid, null, ECardAbility.CA_Zhanli, out nCardZhanli);
        zhanli.text = nCardZhanli.ToString();
    }

    /// <summary>
    /// Writes the preview card's values coloured against the current card: red when lower, plain
    /// when equal, green when higher. Any higher value sets m_bHasUpgrade. A null preview falls
    /// back to live data for the guid.
    /// </summary>
    private void GetCardDescByCard(int nGuid, Card kNextCard, Card kCurCard,UILabel name, UILabel level, UILabel[] stoneArr, UILabel zhanli)
    {
        int[] levels = new int[4];
        int[] stars = new int[4];
        if (kNextCard == null) 
        {
            GetCardDescByGuid(nGuid,name, level, stoneArr, zhanli);
            return;
        }
        name.text = kNextCard.Name();
       
        if (kCurCard.GetLevel() > kNextCard.GetLevel())//比执行精进之前的级别低是红色，大于为白色，提升为绿色
        {
        	level.text = "[FF0000]" + kNextCard.GetLevel() + "[-]";
        }
        else if (kCurCard.GetLevel() == kNextCard.GetLevel())
        {
            level.text = string.Empty + kNextCard.GetLevel() + "[-]";
        }
        else
        {
        	level.text = "[66FF00]" + kNextCard.GetLevel() + "[-]";
            m_bHasUpgrade = true;
        }
        for (int i = 0; i < 4; ++i) 
        {
            levels[i] = kNextCard.GetStoneLevel(i);
            stars[i] = kNextCard.GetStoneStar(i);
            if (kCurCard != null)
            {
                // Stones compare level first and look at the star only when levels match. For
                // example, current 2/3 against preview 2/4 shows green, but current 3/0 against
                // preview 2/5 shows red.
                if (kCurCard.GetStoneLevel(i) > levels[i])	//比执行精进之前的级别低是红色，大于为白色，提升为绿色
                {
                    stoneArr[i].text = "[FF0000]" + string.Format(ConstString.StoneLevel, levels[i], stars[i]) + "[-]";
                }
                else if (kCurCard.GetStoneLevel(i) == levels[i])
                {
                    if (kCurCard.GetStoneStar(i) > stars[i])	//比执行精进之前的级别低是红色，大于为白色，提升为绿色
                    {
                        stoneArr[i].text = "[FF0000]" + string.Format(ConstString.StoneLevel, levels[i], stars[i]) + "[-]";
                    }
                    else if (kCurCard.GetStoneStar(i) == stars[i])
                    {
                        stoneArr[i].text = string.Empty + string.Format(ConstString.StoneLevel, levels[i], stars[i]) ;
                    }
                    else
                    {
                        stoneArr[i].text = "[66FF00]" + string.Format(ConstString.StoneLevel, levels[i], stars[i]) + "[-]";
                        m_bHasUpgrade = true;
                    }
                }
                else
                {
                    stoneArr[i].text = "[66FF00]" + string.Format(ConstString.StoneLevel, levels[i], stars[i]) + "[-]";
                    m_bHasUpgrade = true;
                }
            }
            else
            {
                stoneArr[i].text = string.Format(ConstString.StoneLevel, levels[i], stars[i]);
                m_bHasUpgrade = true;
            }
            
        }
        int nCardZhanli = 0;
        // Zhanli is computed for both card objects under the same guid, and the two results are
        // compared.
        SYSCardSystem.Instance().GetCardAbility(nGuid, kNextCard, ECardAbility.CA_Zhanli, out nCardZhanli);
        int nCurCardZhanli = 0;
        SYSCardSystem.Instance().GetCardAbility(nGuid, kCurCard, ECardAbility.CA_Zhanli, out nCurCardZhanli);
        if (nCurCardZhanli > nCardZhanli)//比执行精进之前的级别低是红色，大于为白色，提升为绿色
        {
        	zhanli.text = "[FF0000]" + nCardZhanli.ToString() + "[-]";
        }
        else if (nCurCardZhanli == nCardZhanli)
        {
            zhanli.text = nCardZhanli.ToString();
        }
        else
        {
        	zhanli.text = "[66FF00]" + nCardZhanli.ToString() + "[-]";
            m_bHasUpgrade = true;
        }
    }

    /// <summary>
    /// The right slot is checked before the left, so with both empty the right-card message is
    /// shown. Costs are recomputed here rather than trusting the dimmed button, because a dimmed
    /// button still receives clicks.
    /// </summary>
    private void OnConfirm(GameObject kGo)
    {

        if (SYSCardSystem.INVALID_GUID == m_nRCardGuid)
        {
            UIManager.Instance().ShowMessageUI(ConstString.Smriti_SelectInCardError);
            return ;
        }
        if (SYSCardSystem.INVALID_GUID == m_nLCardGuid)
        {
            UIManager.Instance().ShowMessageUI(ConstString.Smriti_SelectOutCardError);
			return ;

        }
        
        Card lCard = SYSCardSystem.Instance().FindOneCard(m_nLCardGuid);
        int nSmriti = 0;
        int nDiamond = 0;
        SYSCardSystem.Instance().GetSmritiReelDiamond(lCard.Quality(), lCard.GetAdvancedLevel(), (int)m_eType, out nSmriti, out nDiamond);

        if (SYSInfoSystem.Instance().GetSmritiReel() < nSmriti)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Smriti_SmritiReelNotEnough);
            return;
        }

        if (SYSInfoSystem.Instance().GetMoney() < nDiamond)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Smriti_DiamondNotEnough);
            return;
        }

        string strConfirm = string.Empty;
        if (m_eType == ESmritType.EST_Normal)
        {
            strConfirm = ConstString.Smriti_NormalSmritiConfirmAsk;
        }
        else if(m_eType == ESmritType.EST_Advance)
        {
           strConfirm= ConstString.Smriti_SuperSmritiConfirmAsk;
        }
        else
        { 
            return; 
        }
        // The no-change notice goes on a new line under the mode-specific question.
        if (!m_bHasUpgrade)
        {
            strConfirm = strConfirm + "\n" + ConstString.UI_Smriti_NotChange;
        }
        GameObject kGoMsgBox = UIManager.Instance().ShowConfirmAskUI(strConfirm);
        kGoMsgBox.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += onSmritiConfirm;
        kGoMsgBox.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += onSmritiCancel;
    }

    /// <summary>
    /// The left guid is cleared immediately, but the screen is only rebuilt when Update sees the
    /// dirty flag change and its delayed RefreshUI runs.
    /// </summary>
    void onSmritiConfirm()
    {
        SYSCardSystem.Instance().SmritiCard(m_nRCardGuid, m_nLCardGuid, (int)m_eType);
        m_nLCardGuid = SYSCardSystem.INVALID_GUID;
    }

    void onSmritiCancel()
    {

    }

    /// <summary>
    /// Clearing both slots and redrawing means the panel reopens empty. With both guids invalid,
    /// RefreshUI does no card lookups.
    /// </summary>
    void OnDisable()
    {
        m_nRCardGuid = SYSCardSystem.INVALID_GUID;
        m_nLCardGuid = SYSCardSystem.INVALID_GUID;
        RefreshUI();
    }
}
