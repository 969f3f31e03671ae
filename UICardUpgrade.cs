/*
 * Lets the player pick how many levels to raise one card by, then pay card soul (plus blood for
 * five-star cards) to do it. SetCardData binds a card id and fills the fixed labels. The add and
 * subtract buttons change m_kUpgradeNum through CheckLevel, and RefreshUI redraws current stats, a
 * preview at the target level and the costs. OnConfirm checks the limit and costs, plays an effect
 * and sends the upgrade 1.5 seconds later. Update watches a player-data dirty flag and, when it
 * changes, hides the effect and refreshes 0.8 seconds later. SetCardData must run before any
 * button is pressed, since m_kCard is read there without a null check.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICardUpgrade : MonoBehaviour
{
    public UICardOperation m_kOperation;
    public GameObject m_FXObj;
    public UILabel m_kLabType;
    public UILabel m_kLevel;
    public UILabel m_kWuli;
    public UILabel m_kZhili;
    public UILabel m_kBingli;
    public UILabel m_kZhanli;
    public UILabel m_kNextLevel;
    public UILabel m_kNextWuli;
    public UILabel m_kNextZhili;
    public UILabel m_kNextBingli;
    public UILabel m_kNextZhanli;
    public UILabel m_kMaxLevel;
    public GameObject m_kCardSoul;
    public GameObject m_kBlood;
    public UILabel m_kNeedCardSoul;
    public UILabel m_kNeedBlood;
    public GameObject m_kUpgradeObj;
    public GameObject m_kHelp;
    public GameObject m_kConfirm;
    public GameObject m_kAdd1;
    public GameObject m_kAdd10;
    public GameObject m_kDec1;
    public GameObject m_kDec10;
    public GameObject m_kArrowObj;
    public UILabel m_kNum;
    private Card m_kCard;
    private int m_nGuid;
    /// <summary>
    /// Number of levels to add in one upgrade; Update copies it into m_kNum every frame, and
    /// CheckLevel clamps each change to it.
    /// </summary>
    private int m_kUpgradeNum = 1;
    /// <summary>
    /// Snapshot of the upgrade-success dirty flag, taken when the component is created; Update
    /// treats any later difference from it as a finished upgrade.
    /// </summary>
    private int m_nSuccessFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_UpgradeSuccess);
    /// <summary>
    /// All four step buttons share OnChangeNum, which tells them apart by the sender object.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(m_kAdd1).onClick += OnChangeNum;
        UIEventListener.Get(m_kAdd10).onClick += OnChangeNum;
        UIEventListener.Get(m_kDec1).onClick += OnChangeNum;
        UIEventListener.Get(m_kDec10).onClick += OnChangeNum;
        UIEventListener.Get(m_kConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kHelp).onClick += OnHelp;
    }

    private void OnHelp(GameObject kGo)
    {
        UIHelp.HelpItem item = UIHelp.HelpItem.HI_Upgrade;
        GameObject helpObj = Singleton<UIManager>.Instance().ShowHelpUI(item);
        if (null == helpObj)
            return;
        // helper must over-lay the card-operation, so you must adjust the depth
        helpObj.transform.localPosition += new Vector3(0, 0, -1);
    }

    private void OnChangeNum(GameObject kGo)
    {
        if (kGo == m_kAdd1)
        {
            CheckLevel(1);
        }
        else if (kGo == m_kAdd10)
        {
            CheckLevel(10);
        }
        else if (kGo == m_kDec1)
        {
            CheckLevel(-1);
        }
        else if (kGo == m_kDec10)
        {
            CheckLevel(-10);
        }
    }

    /// <summary>
    /// Clamps m_kUpgradeNum + nLevel into the range from 1 to the levels left below the player's
    /// upgrade limit, then redraws. Example: limit 30 and card level 25 leave 5 levels; with 1
    /// selected, +10 gives 11, capped to 5; then -10 gives -5, raised to 1. The lower-bound test
    /// runs first, so it wins when both bounds apply.
    /// </summary>
    private void CheckLevel(int nLevel)
    {
        int limitLevel = PlayerData.Instance().GetIndexLimitValue((int)EIndexValueType.IVT_UpgradeToLevel);
        int cardLevel = m_kCard.GetLevel();
        int canUpgradeNum = (cardLevel < limitLevel) ? (limitLevel - cardLevel) : 0;

        if (m_kUpgradeNum + nLevel < 1)
        {
            m_kUpgradeNum = 1;
        }
        else if (m_kUpgradeNum + nLevel >= canUpgradeNum)
        {
            m_kUpgradeNum = canUpgradeNum;
        }
        else
        {
            m_kUpgradeNum += (nLevel);
        }
        RefreshUI();
    }

    /// <summary>
    /// Runs its checks in order and stops at the first notice: card already at the limit, target
    /// level past the limit, no soul cost, too little soul, and for five-star cards too little
    /// blood. Only then does it start the effect and schedule DoUpgrade.
    /// </summary>
    private void OnConfirm(GameObject kGo)
    {
        int limitLevel = PlayerData.Instance().GetIndexLimitValue((int)EIndexValueType.IVT_UpgradeToLevel);

        if(m_kCard.GetLevel() >= limitLevel)
        {
            string errDesc = UTF8String.GetUpgradeLimitDesc(limitLevel);
            SYSInfoSystem.Instance().AddUIMessageNotice(errDesc);
            return;
        }
        // check selected dest level
        if (m_kCard.GetLevel() + m_kUpgradeNum > limitLevel)
        {
            string errDesc = string.Format(ConstString.CardUpgradeFail, limitLevel);
            SYSInfoSystem.Instance().AddUIMessageNotice(errDesc);
            return;
        }

        // check card soul
        int nNeedSoul = 0;
        int nNeedBlood = 0;
        // Five-star cards use a separate soul formula and also cost blood; for other cards
        // nNeedBlood stays 0 and the blood check below is skipped.
        if (m_kCard.Quality() == (int)ECardQuality.CQ_FiveStar)
        {
            nNeedSoul = Singleton<SYSCardSystem>.Instance().FiveStarUpgradeNeedSoul(m_nGuid, m_kUpgradeNum);
            nNeedBlood = Singleton<SYSCardSystem>.Instance().UpgradeNeedBlood(m_nGuid, m_kUpgradeNum);
        }
        else
        {
            nNeedSoul = Singleton<SYSCardSystem>.Instance().UpgradeNeedSoul(m_nGuid, m_kUpgradeNum);
        }

        if (nNeedSoul != 0)
        {
            int nPlayerSoul = SYSInfoSystem.Instance().GetCardSoul();
            if (nPlayerSoul < nNeedSoul)
            {
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
                return;
            }
            if (m_kCard.Quality() == (int)ECardQuality.CQ_FiveStar)
            {
                int nPlayerBlood = SYSInfoSystem.Instance().GetBlood();
                if (nPlayerBlood < nNeedBlood)
                {
                    SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.BloodNotEnough);
                    return;
                }
            }

            // An active effect means an upgrade is still waiting on its delayed Invoke, so a
            // second press is ignored and sends no second request.
            if (m_FXObj.activeSelf)
                return;
            // show effect
            m_FXObj.SetActive(false);
            m_FXObj.SetActive(true);
            ResourceMgr.ReplayAnimation(m_FXObj);
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_UI_WIDGET, "CardAudio/CardUpgrade", false, 1.0f, null);
            // show effect time is 1.5 second
            Invoke("DoUpgrade", 1.5f);
        }
        else
        {
            // A zero soul cost is taken to mean the card cannot go any higher.
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.TheCardHasBeenToTop);
        }
    }

    /// <summary>
    /// Success is detected by polling the dirty flag rather than through a callback. The stored
    /// flag is updated at once, so each change schedules UpgradeSuccess only once.
    /// </summary>
    void Update()
    {
        m_kNum.text = m_kUpgradeNum.ToString();
        int flag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_UpgradeSuccess);
        if (m_nSuccessFlag != flag)
        {
            // show success effect
            Invoke("UpgradeSuccess", 0.8f);
            m_nSuccessFlag = flag;
        }
    }

    /// <summary>
    /// Sends the request with the card id and selected count; in this class the result shows up
    /// only through the dirty flag that Update watches.
    /// </summary>
    void DoUpgrade()
    {
        Singleton<SYSCardSystem>.Instance().UpgradeCard(m_nGuid, m_kUpgradeNum);
    }

    /// <summary>
    /// Hides the effect that OnConfirm started, which also lets the next confirm through, then
    /// redraws the card panel and this one.
    /// </summary>
    void UpgradeSuccess()
    {
        m_FXObj.SetActive(false);
        m_kOperation.RefreshCard();
        RefreshUI();
    }

    /// <summary>
    /// Binds the card by id; an unknown id or style logs or posts a notice and returns without
    /// drawing. The type label and the limit text are set only here, because RefreshUI does not
    /// touch them.
    /// </summary>
    public void SetCardData(int nGuid)
    {
        m_nGuid = nGuid;
        m_kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        if (m_kCard == null)
        {
            Debug.LogWarning("Error Guid");
            return;
        }
        CSVCardStyleBonus.Item csvItem = CSVCardStyleBonus.Instance().GetItem(m_kCard.Style());
        if (null == csvItem)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice("Error Style");
            return;
        }
        //武将类型
        m_kLabType.text = ConstString.BuduiUI_WarriorType + csvItem.strStyleName;
        //升阶限制
        int limitLevel = PlayerData.Instance().GetIndexLimitValue((int)EIndexValueType.IVT_UpgradeToLevel);
        m_kMaxLevel.text = string.Format(ConstString.CardUpgradeFail, limitLevel.ToString());
      
        RefreshUI();
    }

    /// <summary>
    /// Looks the card up again by m_nGuid on every call, so the stats reflect the system's current
    /// data after an upgrade. Costs come from the same formulas OnConfirm uses, and the blood row
    /// is shown only for five-star cards.
    /// </summary>
    private void RefreshUI()
    {
        m_kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
        if (m_kCard == null)
        {
            Debug.LogWarning("Error Guid");
            return;
        }

        CSVCard.Item csvItem = CSVCard.Instance().GetItem(m_kCard.GetCsvId());
        if (csvItem == null)
        {
            Debug.LogWarning("Error CSVID");
            return;
        }

        // compute need soul
        int nNeedSoul = 0;
        int nNeedBlood = 0;
        if(m_kCard.Quality() == (int)ECardQuality.CQ_FiveStar)
        {
            nNeedSoul = Singleton<SYSCardSystem>.Instance().FiveStarUpgradeNeedSoul(m_nGuid, m_kUpgradeNum);
            nNeedBlood = Singleton<SYSCardSystem>.Instance().UpgradeNeedBlood(m_nGuid, m_kUpgradeNum);
            m_kBlood.SetActive(true);
        }
        else
        {
            nNeedSoul = Singleton<SYSCardSystem>.Instance().UpgradeNeedSoul(m_nGuid, m_kUpgradeNum);
            m_kBlood.SetActive(false);
        }

        // ability
        int nWuli = 0;
        int nZhili = 0;
        int nBingli = 0;
        int nZhanli = 0;
        Dictionary<ECardBonusType, int> kCardBonusItem = new Dictionary<ECardBonusType, int>();
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Wuli, out nWuli, null, ref kCardBonusItem, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhili, out nZhili, null, ref kCardBonusItem, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Bingli, out nBingli, null, ref kCardBonusItem, 0);
        Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, null, ECardAbility.CA_Zhanli, out nZhanli, null, ref kCardBonusItem, 0);

        int limitLevel = PlayerData.Instance().GetIndexLimitValue((int)EIndexValueType.IVT_UpgradeToLevel);
        // The preview and cost rows appear only when there is a positive soul cost, the card is
        // below the limit and the limit is non-zero. Otherwise the next-level labels are blanked
        // and the cost and arrow objects are hidden.
        if (nNeedSoul > 0 && m_kCard.GetLevel() < limitLevel && limitLevel != 0)
        {
            m_kNeedCardSoul.text = nNeedSoul.ToString();
            m_kNeedBlood.text = nNeedBlood.ToString();
            // show next ability
            Card cloneCard = m_kCard.Clone();
            cloneCard.SetLevel(m_kCard.GetLevel() + m_kUpgradeNum);
            int nNextWuli = 0;
            int nNextZhili = 0;
            int nNextBingli = 0;
            int nNextZhanli = 0;
            Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, cloneCard, ECardAbility.CA_Wuli, out nNextWuli);
            Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, cloneCard, ECardAbility.CA_Zhili, out nNextZhili);
            Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, cloneCard, ECardAbility.CA_Bingli, out nNextBingli);
            Singleton<SYSCardSystem>.Instance().GetCardAbility(m_nGuid, cloneCard, ECardAbility.CA_Zhanli, out nNextZhanli);

            m_kLevel.text = m_kCard.GetLevel().ToString();
            m_kWuli.text = nWuli.ToString();
            m_kZhili.text = nZhili.ToString();
            m_kBingli.text = nBingli.ToString();
            m_kZhanli.text = nZhanli.ToString();

            m_kNextLevel.text = cloneCard.GetLevel().ToString();
            m_kNextWuli.text = nNextWuli.ToString();
            m_kNextZhili.text = nNextZhili.ToString();
            m_kNextBingli.text = nNextBingli.ToString();
            m_kNextZhanli.text = nNextZhanli.ToString();

            // Costs the player cannot afford turn red, and the others turn white.
            if(nNeedSoul > SYSInfoSystem.Instance().GetCardSoul())
                this.m_kNeedCardSoul.color = Color.red;
            else
                this.m_kNeedCardSoul.color = Color.white;
            if (nNeedBlood > SYSInfoSystem.Instance().GetBlood())
                this.m_kNeedBlood.color = Color.red;
            else
                this.m_kNeedBlood.color = Color.white;

            m_kUpgradeObj.SetActive(true);
            m_kArrowObj.SetActive(true);
        }
        else
        {
            m_kLevel.text = m_kCard.GetLevel().ToString();
            m_kWuli.text = nWuli.ToString();
            m_kZhili.text = nZhili.ToString();
            m_kBingli.text = nBingli.ToString();
            m_kZhanli.text = nZhanli.ToString();

            m_kNextLevel.text = string.Empty;
            m_kNextWuli.text = string.Empty;
            m_kNextZhili.text = string.Empty;
            m_kNextBingli.text = string.Empty;
            m_kNextZhanli.text = string.Empty;

            m_kUpgradeObj.SetActive(false);
            m_kArrowObj.SetActive(false);
        }
    }
}
