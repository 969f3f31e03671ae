/*
 * Drives a card level-up panel: it shows the selected card's current stats, the stats it would
 * have after m_nLevelNum more levels, and the cost of that step. The cost is soul, plus blood for
 * quality-5 cards. SetGuid picks the card and refreshes at once, and Update re-runs refreshUI
 * whenever the card system's dirty flag changes and clamps the step every frame through
 * CheckLevelNum. OnConfirm checks the level cap and the player's resources, stores the card and
 * step in m_nSendGuid and m_nSendLevelNum, then plays the effect. UpgradeDelay later sends the
 * request from those stored values, and m_bSend blocks a second confirm while the effect runs.
 */
using UnityEngine;

public class UIBuduiUpgrade : MonoBehaviour
{
    /// <summary>
    /// Largest number of levels one confirm may add; CheckLevelNum keeps m_nLevelNum within 1..10.
    /// </summary>
    const int m_nMaxLevelNum = 10;
    /// <summary>
    /// Level ceiling used to hide the add button and to shrink the step after an upgrade; it is
    /// separate from the configurable cap that OnConfirm reads from PlayerData.
    /// </summary>
    const int m_nMaxCardLevel = 100;

    /*
        武将技能
    */
    public UILabel m_lblSkill;

    /*
        兵种
    */
    public UILabel m_lblStyle;


    /*
        用于显示武将当前等级
    */
    public UILabel m_kCurLevel;

    public UILabel m_curWuli;
    public UILabel m_curZhili;
    public UILabel m_curBingli;
    public UILabel m_curZhanli;

    /*
        用于显示武将升级后的等级
    */
    public UILabel m_kNextLevel;

    public UILabel  m_WuliBonus;
    public UILabel  m_ZhiliBonus;
    public UILabel  m_BingliBonus;
    public UILabel  m_ZhanliBonus;
    /*
        升级特效
    */
    public GameObject m_FXObj;

    /*
        用于显示卡牌升级需要的将魂
    */
    public GameObject    m_lblStaticNeedSoul;
    public GameObject    m_kSoulSpr;
    public UILabel  m_lblNeedSoul;
    public UILabel m_lblNeedBlood;
    /*
        武将升级按钮
    */
    public GameObject m_kConfirm;
    public GameObject m_kBtnHelp;

    public UILabel m_kUpGrad;

    public GameObject m_kAddLv;
    public GameObject m_kRedLv;

    public UILabel m_LabLevel;

	/// <summary>
	/// Five objects shown together when a next level can be previewed and hidden when it cannot;
	/// refreshUI indexes 0..4, so the array needs at least five entries.
	/// </summary>
	public GameObject[] m_kGang = new GameObject[5];

    public GameObject	m_kBloodGo;
    //需要的时间显示
    public GameObject m_kTime;

    /// <summary>
    /// Levels added by one upgrade; being public, its starting value can come from the inspector,
    /// and it is clamped to 1..m_nMaxLevelNum every frame.
    /// </summary>
    public int m_nLevelNum;

    int m_nGuid = SYSCardSystem.INVALID_GUID;

    /// <summary>
    /// Last dirty flag seen from the card system; starting at -1 makes the first Update refresh as
    /// long as the system's flag is not -1.
    /// </summary>
    int m_nCardDirtyflag = -1;

    /// <summary>
    /// Set on confirm and cleared in UpgradeDelay, so further confirms during the 1.8 s effect do
    /// nothing.
    /// </summary>
    bool m_bSend = false;

    /// <summary>
    /// Card and step checked at confirm time and sent when the effect delay ends.
    /// </summary>
    int m_nSendGuid = SYSCardSystem.INVALID_GUID;
    int m_nSendLevelNum = 1;

    /// <summary>
    /// Refreshes immediately instead of waiting for the dirty flag, and hides any effect still
    /// showing from an earlier card.
    /// </summary>
    public void SetGuid( int nGuid )
    {
        m_nGuid = nGuid;
        refreshUI();

        m_FXObj.SetActive( false );
    }
    
    //  按钮初始化
    void Start()
    {
        UIEventListener.Get(m_kConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        UIEventListener.Get(m_kAddLv).onClick += OnAddLv;
        UIEventListener.Get(m_kRedLv).onClick += OnRedLv;

        m_FXObj.SetActive( false );
    }

    void Update()
    {

        // Comparing with the cached flag means refreshUI runs once per card-system change, not
        // every frame.
        if ( m_nCardDirtyflag != Singleton<SYSCardSystem>.Instance().GetDirtyFlag() )
        {
            refreshUI();

            m_nCardDirtyflag = Singleton<SYSCardSystem>.Instance().GetDirtyFlag();
        }
        // Runs every frame, so the step clamp and the add/reduce buttons follow level changes even
        // without a click.
        CheckLevelNum();
    }

    /// <summary>
    /// Rebuilds the labels from the card system for the current step. A soul cost of 0 is read as
    /// no further level: the next-level texts are cleared and the cost, confirm and time objects
    /// are hidden.
    /// </summary>
    void refreshUI()
    {
		int nTitleType = 0;
        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        // An unknown guid, including the initial INVALID_GUID, leaves every label as it was.
        if (card == null)
        {
            return;
        }

        CSVCard.Item curCard = CSVCard.Instance().GetItem(card.GetCsvId());

        int uiSoul = 0;
        int uiBlood = 0;

        // Quality-5 cards use their own soul formula and also cost blood; the title type sent
        // upward is 2 for them and 0 for the rest.
        if (curCard.nQuality == 5)
        {
            m_kBloodGo.SetActive(true);
			nTitleType = 2;

			uiSoul = Singleton<SYSCardSystem>.Instance().FiveStarUpgradeNeedSoul(m_nGuid, m_nLevelNum);
			uiBlood = Singleton<SYSCardSystem>.Instance().UpgradeNeedBlood(m_nGuid, m_nLevelNum);
        }
        else
        {
            uiSoul = Singleton<SYSCardSystem>.Instance().UpgradeNeedSoul(m_nGuid, m_nLevelNum);
            m_kBloodGo.SetActive(false);
			nTitleType = 0;
        }
	
		// SendMessageUpwards calls SetTitleType on this object and its parents, so the enclosing
		// window can switch its title by card quality.
		gameObject.SendMessageUpwards("SetTitleType", nTitleType);

        int nWuli = 0;
		int nZhili = 0;
		int nBingli = 0;
        int nZhanli = 0;
		// These four reads give the values shown as current; the preview block below passes a
		// raised clone in place of null.
		Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Wuli, out nWuli, null);
		Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhili, out nZhili, null);
		Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Bingli, out nBingli, null);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhanli, out nZhanli, null);

		// A positive soul cost selects the preview branch; a zero cost selects the cleared branch.
		if ( uiSoul > 0 )
		{
			//  显示下一等级 
			m_lblNeedSoul.text = uiSoul.ToString();
			m_lblNeedBlood.text = uiBlood.ToString();


            for (int i = 0; i < 5; i++)
            {
                m_kGang[i].SetActive(true);
            }

            m_kCurLevel.text = ConstString.BuduiUI_LevelColon + "Lv" + card.GetLevel();
			// With card level 20 and a step of 3, this label reads Lv23.
			m_kNextLevel.text = "Lv" + (card.GetLevel() + m_nLevelNum);


            m_curWuli.text = ConstString.BuduiUI_WuliColon + nWuli;
            m_curZhili.text = ConstString.BuduiUI_ZhiliColon + nZhili;
            m_curBingli.text = ConstString.BuduiUI_BingliColon + nBingli;
            m_curZhanli.text = ConstString.BuduiUI_ZhanliColon + nZhanli;

            // The step is applied to a clone instead of card, and the clone is passed to
            // GetCardAbility to get the previewed stats.
            Card card1 = card.Clone();
            card1.SetLevel(card.GetLevel() + m_nLevelNum);

            int nNewWuli = 0;
			int nNewZhili = 0;
			int nNewBingli = 0;
			int nNewZhanli = 0;
			Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, card1, ECardAbility.CA_Wuli, out nNewWuli, null);
			Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, card1, ECardAbility.CA_Zhili, out nNewZhili, null);
			Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, card1, ECardAbility.CA_Bingli, out nNewBingli, null);
            Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, card1, ECardAbility.CA_Zhanli, out nNewZhanli, null);


            m_WuliBonus.text =  UT_UIHelper.AddColor(nNewWuli.ToString(), "[ffdb00]");
            m_ZhiliBonus.text =  UT_UIHelper.AddColor(nNewZhili.ToString(), "[ffdb00]");
            m_BingliBonus.text =  UT_UIHelper.AddColor(nNewBingli.ToString(), "[ffdb00]");
            m_ZhanliBonus.text =  UT_UIHelper.AddColor(nNewZhanli.ToString(), "[ffdb00]");

            // The activeSelf checks skip SetActive when the object is already in the wanted state.
            if (!m_lblStaticNeedSoul.activeSelf)
                m_lblStaticNeedSoul.SetActive(true);
            if (!m_kSoulSpr.activeSelf)
                m_kSoulSpr.SetActive(true);
            if (!m_kConfirm.activeSelf)
            {
                m_kConfirm.SetActive(true);
                m_kTime.SetActive(true);
                m_kBloodGo.SetActive(true);
            }
		}
		else
		{
            m_lblNeedSoul.text = string.Empty;
            m_lblNeedBlood.text = string.Empty;
            m_kCurLevel.text = ConstString.BuduiUI_LevelColon + "Lv" + card.GetLevel();

			m_kNextLevel.text = string.Empty;

            for (int i = 0; i < 5; i++)
            {
                m_kGang[i].SetActive(false);
            }

			m_curWuli.text = ConstString.BuduiUI_WuliColon + nWuli;
			m_curZhili.text = ConstString.BuduiUI_ZhiliColon + nZhili;
			m_curBingli.text = ConstString.BuduiUI_BingliColon + nBingli;
            m_curZhanli.text = ConstString.BuduiUI_ZhanliColon + nZhanli;

            m_WuliBonus.text = string.Empty;
            m_ZhiliBonus.text = string.Empty;
            m_BingliBonus.text = string.Empty;
            m_ZhanliBonus.text = string.Empty;
            if (m_lblStaticNeedSoul.activeSelf)
                m_lblStaticNeedSoul.SetActive(false);
            if (m_kSoulSpr.activeSelf)
                m_kSoulSpr.SetActive(false);
            if (m_kBloodGo.activeSelf)
                m_kBloodGo.SetActive(false);
            if (m_kConfirm.activeSelf)
            {
                m_kConfirm.SetActive(false);
                m_kTime.SetActive(false);
                m_kBloodGo.SetActive(false);
            }
		}

        // A missing skill entry returns here, which also skips the style label and the cost
        // colouring below.
        SYSBattleSystem.CSVSkillItem curSkill = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(card.SkillId());

        if (curSkill == null)
        {
            return;
        }

        m_lblSkill.text = ConstString.BuduiUI_WarriorSkillColon + curSkill.strName;

        CSVCardStyleBonus.Item curBonus = CSVCardStyleBonus.Instance().GetItem(card.Style());
        if (curBonus != null)
        {
            m_lblStyle.text = ConstString.BuduiUI_WarriorType + curBonus.strStyleName;
        }

        // 将魂不足则变红显示
		if ( uiSoul > SYSInfoSystem.Instance().GetCardSoul() )
            m_lblNeedSoul.color = Color.red;
        else
            m_lblNeedSoul.color = Color.white;

        // Each cost label turns red when the cost is above the player's current amount, for
        // example 500 needed with 400 held. uiBlood stays 0 below quality 5, so that label is
        // white then unless held blood is below 0.
        if (uiBlood > SYSInfoSystem.Instance().GetBlood())
            m_lblNeedBlood.color = Color.red;
        else
            m_lblNeedBlood.color = Color.white;

    }
    /// <summary>
    /// Validates and starts an upgrade. It rejects the attempt when the cap is reached or the step
    /// would pass it, or when soul or blood is short, and shows a notice in each case. It also
    /// rejects when the cost is 0, meaning the card is at the top.
    /// </summary>
    void OnConfirm(GameObject kGo)
    {
        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        if (card == null)
        {
            return;
        }

        CSVCard.Item curCard = CSVCard.Instance().GetItem(card.GetCsvId());
        if (curCard == null)
        {
            return;
        }

		int iLimint = PlayerData.Instance().GetIndexLimitValue(1);   // 这里取设置的等级上限

        // A card already at or past the cap gets only the cap message.
        if (card.GetLevel() >= iLimint)
		{
			string strMsg = UTF8String.GetUpgradeLimitDesc(iLimint);
			SYSInfoSystem.Instance().AddUIMessageNotice(strMsg);
            return;
        }
        // Example: cap 60, level 58, step 5 gives 63 > 60, so the notice shows and the step
        // becomes 2 (60-58, within 10); the player must confirm again.
        if ((card.GetLevel() + m_nLevelNum) > iLimint)
        {
            string strCardUpgradeInfo = string.Format(ConstString.CardUpgradeFail, iLimint);
            SYSInfoSystem.Instance().AddUIMessageNotice(strCardUpgradeInfo);
            if ((iLimint - card.GetLevel()) <= m_nMaxLevelNum)
                m_nLevelNum = iLimint - card.GetLevel();
            return;
        }

		// Costs are computed again here, not read from the labels, so the check uses the step as
		// it is now.
		int uiSoul = 0;
		int uiBlood = 0;
        if (curCard.nQuality == 5)
        {
            uiSoul = Singleton<SYSCardSystem>.Instance().FiveStarUpgradeNeedSoul(m_nGuid, m_nLevelNum);
            uiBlood = Singleton<SYSCardSystem>.Instance().UpgradeNeedBlood(m_nGuid, m_nLevelNum);
        }
        else
        {
            uiSoul = Singleton<SYSCardSystem>.Instance().UpgradeNeedSoul(m_nGuid, m_nLevelNum);
        }

        if (uiSoul != 0)
        {
            int iSoul = SYSInfoSystem.Instance().GetCardSoul();
            if (iSoul < uiSoul)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
                return;
            }
            // Blood is only checked for quality-5 cards, matching the costs computed above.
            if (curCard.nQuality == 5)
            {
                int iBlood = SYSInfoSystem.Instance().GetBlood();
                if (iBlood < uiBlood)
                {
                    SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.BloodNotEnough);
                    return;
                }
            }

			// Guid and step are copied now, so selecting another card or changing the step during
			// the effect does not change what is sent.
			if ( !m_bSend )
			{
				m_bSend = true;
				m_nSendGuid = m_nGuid;
				m_nSendLevelNum = m_nLevelNum;
				SendFX();

                AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "CardAudio/CardUpgrade");
			}
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TheCardHasBeenToTop);
        }
    }

    void OnHelp( GameObject go )
    {
        Singleton<UIManager>.Instance().ShowHelpUI( UIHelp.HelpItem.HI_Upgrade );
    }


    /// <summary>
    /// MonoBehaviour.Invoke finds UpgradeDelay by its name string, so renaming that method stops
    /// the request from being sent.
    /// </summary>
    void SendFX()
    {
        m_FXObj.SetActive(true);
        ResourceMgr.ReplayAnimation(m_FXObj);

        Invoke("UpgradeDelay", 1.8f);
    }

    /// <summary>
    /// Hides the effect, sends the stored request and reopens confirm. Then it checks the currently
    /// selected card's level against m_nMaxCardLevel.
    /// </summary>
    void UpgradeDelay()
    {
        m_FXObj.SetActive(false);
        SendUpgradeReq();
        m_bSend = false;
        Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        if (kCard == null)
        {
            return;
        }
        // Example: step 5 and level 92 read here give 10+92 = 102 > 100, so the step becomes
        // 100-92-5 = 3 and the add button is hidden.
        if ((m_nLevelNum * 2 + kCard.GetLevel()) > m_nMaxCardLevel)
        {
            m_nLevelNum = m_nMaxCardLevel - kCard.GetLevel() - m_nLevelNum;
            m_kAddLv.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the guid and step stored at confirm, not the current selection; if that card can no
    /// longer be found, nothing is sent.
    /// </summary>
    void SendUpgradeReq()
    {
        // send
        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nSendGuid);
        if (card != null)
        {
            Singleton<SYSCardSystem>.Instance().UpgradeCard(m_nSendGuid, m_nSendLevelNum);
        }

    }

    /// <summary>
    /// Not bounded here; the add button is hidden at the limits, and CheckLevelNum in the next
    /// Update clamps any value out of range.
    /// </summary>
    public void OnAddLv(GameObject kGo)
    {
        m_nLevelNum++;
        refreshUI();
    }

    /// <summary>
    /// The reduce button is hidden at a step of 1, and CheckLevelNum raises anything below 1 back
    /// to 1 on the next frame.
    /// </summary>
    public void OnRedLv(GameObject kGo)
    {
        m_nLevelNum--;
        refreshUI();
    }

    /// <summary>
    /// Clamps the step to 1..m_nMaxLevelNum, then, if the card exists, sets the buttons, the step
    /// label and the button caption.
    /// </summary>
    void CheckLevelNum()
    {
        if (m_nLevelNum < 1)
            m_nLevelNum = 1;
        if (m_nLevelNum > m_nMaxLevelNum)
            m_nLevelNum = m_nMaxLevelNum;
        Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        if (kCard == null)
        {
            return;
        }

        // Add shows only while one more level fits both limits; level 97 with step 3 hides it,
        // because 100 is not below 100.
        m_kAddLv.SetActive(m_nLevelNum < m_nMaxLevelNum && (m_nLevelNum + kCard.GetLevel()) < m_nMaxCardLevel);
        m_kRedLv.SetActive(m_nLevelNum > 1);
        m_LabLevel.text = m_nLevelNum.ToString();
        // A step above 1 switches the caption to the one-key text.
        m_kUpGrad.text = (m_nLevelNum <= 1 ? ConstString.UpGradeWithBlank : ConstString.OneKeyUpGrade);
    }
}
