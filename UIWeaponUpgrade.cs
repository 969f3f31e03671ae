/*
 * Drives the weapon enhancement panel. RefreshUI shows the current and next-level attributes, the
 * success-rate digits and the costs taken from the enhance row for the next level, or a summary
 * text once the weapon is at max level. OnConfirm checks the level cap and both currencies, asks
 * for confirmation when that row can lower the level on failure, and then OnDoUpgrade throttles
 * clicks, sets m_bFlag and requests the enhance. A later SetWeapon call with the flag set compares
 * the new level with m_nPreLevel to pick a success or failure notice and sound, and does not
 * refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIWeaponUpgrade : MonoBehaviour
{
    const int MAX_ATTR_COUNT = 3;
    public GameObject m_kCanUpgradeObj;
    public GameObject m_kMaxlevelObj;
    public UILabel m_kLabCurLevel;
    public UILabel m_kLabCurWuli;
    public UILabel m_kLabCurZhili;
    public UILabel m_kLabCurBingli;
    public UILabel m_kLabNextLevel;
    public UILabel m_kLabNextWuli;
    public UILabel m_kLabNextZhili;
    public UILabel m_kLabNextBingli;
    public UILabel m_kMaxLevelDesc;
    public UILabel m_kNeedCardSoul;
    public UILabel m_kNeedBlood;
    public GameObject m_kBtnConfirm;
    public GameObject m_kBtnHelp;
    public UIWeaponOperationNotice m_kOperationNotic;

    /// <summary>
    /// Costs cached by RefreshUI from the next-level enhance row and checked again by OnConfirm.
    /// </summary>
    int m_nNeedCardSoul = 0;
    int m_nNeedBlood = 0;
    public List<UISprite> m_kSprNumList = new List<UISprite>();

    /// <summary>
    /// Level recorded by the last below-max RefreshUI; it stays -1 until then. SetWeapon compares
    /// the post-enhance level against it.
    /// </summary>
    int m_nPreLevel = -1;
    /// <summary>
    /// Weapon display created on the first RefreshUI and reused after that.
    /// </summary>
    UIMagicWeapon m_kUIWeapon;

    MagicWeapon m_kWeapon = null;

    /// <summary>
    /// Cap read in SetWeapon; it stays 0 until SetWeapon gets past its config lookup.
    /// </summary>
    int m_nMaxLevel = 0;

    /// <summary>
    /// Set by OnDoUpgrade so that the next SetWeapon reports the enhance result instead of
    /// refreshing.
    /// </summary>
    bool m_bFlag = false;

    /// <summary>
    /// Success rate as a rounded percentage (0.35 becomes 35); it is used in the confirmation text.
    /// </summary>
    int m_nRate = 0;

    /// <summary>
    /// Whole seconds since startup at the last upgrade attempt; 0 means there has been no attempt
    /// yet.
    /// </summary>
    int m_nRecordTime = 0;

    void Start()
    {
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
    }

    void OnHelp(GameObject kGo)
    {
        GameObject helpDialog = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_WeaponUpgrade);
        if (helpDialog != null)
        {
            helpDialog.transform.localPosition += new Vector3(0, 0, -1);
        }
    }

    public void SetWeapon(MagicWeapon kWeapon)
    {
        if (kWeapon == null)
            return;
        m_kWeapon = kWeapon;

        // The cap always comes from config row 1, whatever the weapon is.
        CSVMagicWeaponConf.Item weaponConf = CSVMagicWeaponConf.Instance().GetItem(1);
        if (weaponConf == null)
            return;
        m_nMaxLevel = weaponConf.nEnhancemaxLev;

        // Example: m_nPreLevel 4 and new level 5 gives code 0 (success); a new level of 4 or lower
        // gives code 1.
        if (m_bFlag)
        {
            int nLevel = m_kWeapon.GetEnhanceLev();
            if (nLevel > m_nPreLevel)
            {
                m_kOperationNotic.SetData(m_kWeapon, 0, m_nPreLevel, nLevel);
                AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Weapon, "UIAudio/Weapon/MWEnhanceSuccess", false, 1f, null);
            }
            else
            {
                m_kOperationNotic.SetData(m_kWeapon, 1, m_nPreLevel, nLevel);
                AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Weapon, "UIAudio/Weapon/MWEnhanceFail", false, 1f, null);
            }
            m_bFlag = false;
        }
        else
        {
            RefreshUI();
        }

    }

    

    void RefreshUI()
    {
        if (m_kUIWeapon == null)
        {
            // Parented under this panel at a fixed local offset, at unit scale.
            m_kUIWeapon = SYSMagicWeapon.GetUIWeapon();
            m_kUIWeapon.transform.parent = gameObject.transform;
            m_kUIWeapon.transform.localScale = new Vector3(1f, 1f, 1f);            
            m_kUIWeapon.transform.localPosition = new Vector3(-155.0f, 115f, -1.5f);
        }

        m_kUIWeapon.SetWeapon(m_kWeapon, false);
        m_kUIWeapon.gameObject.SetActive(true);
        int nLevel = m_kWeapon.GetEnhanceLev();

        // Shown value is the base attribute plus the enhance bonus for this level; base indexes
        // start at 0, bonus indexes at 1.
        int nAttr1 = m_kWeapon.GetBaseAttr(0)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(m_kWeapon.GetWeaponType(), 1, nLevel);
        int nAttr2 = m_kWeapon.GetBaseAttr(1)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(m_kWeapon.GetWeaponType(), 2, nLevel);
        int nAttr3 = m_kWeapon.GetBaseAttr(2)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(m_kWeapon.GetWeaponType(), 3, nLevel);

        if (nLevel >= m_nMaxLevel)
        {
            m_kMaxlevelObj.SetActive(true);
            m_kCanUpgradeObj.SetActive(false);
            // Japanese uses padded fields: {0,5}/{0,6} right-align the label and {1,4} the value,
            // so the columns line up.
            if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                m_kMaxLevelDesc.text = string.Empty;
                m_kMaxLevelDesc.text += string.Format("[ffd700]{0,5}[-]   {1,4}\n", ConstString.BuduiUI_LevelColon, nLevel);
                m_kMaxLevelDesc.text += string.Format("[ffd700]{0,6}[-]   {1,4}\n", ConstString.ForceWithColon, nAttr1);
                m_kMaxLevelDesc.text += string.Format("[ffd700]{0,6}[-]   {1,4}\n", ConstString.IntelligenceWithColon, nAttr2);
                m_kMaxLevelDesc.text += string.Format("[ffd700]{0,6}[-]   {1,4}\n", ConstString.StrengthWithColon, nAttr3);
            }
            else
            {
                m_kMaxLevelDesc.text = string.Empty;
                m_kMaxLevelDesc.text += "[ffd700]" + ConstString.BuduiUI_LevelColon + "[-]   " + nLevel + "\n";
                m_kMaxLevelDesc.text += "[ffd700]" + ConstString.ForceWithColon + "[-]   " + nAttr1 + "\n";
                m_kMaxLevelDesc.text += "[ffd700]" + ConstString.IntelligenceWithColon + "[-]   " + nAttr2 + "\n";
                m_kMaxLevelDesc.text += "[ffd700]" + ConstString.StrengthWithColon + "[-]   " + nAttr3 ;
            }

            // At the cap the rate shows 0, the costs show 0 and confirm is hidden.
            updateRateSprite(0);
            m_kNeedCardSoul.text = "0";
            m_kNeedBlood.text = "0";
            m_kBtnConfirm.SetActive(false);
            
        }
        else
        {
            m_kLabCurLevel.text = string.Format(ConstString.UI_Weapon_CurLevel, nLevel);
            m_kLabCurWuli.text = "[ffd700]" + ConstString.ForceWithColon + "[-]" + nAttr1;
            m_kLabCurZhili.text = "[ffd700]" + ConstString.IntelligenceWithColon + "[-]" + nAttr2;
            m_kLabCurBingli.text = "[ffd700]" + ConstString.StrengthWithColon + "[-]" + nAttr3;

            // A clone takes the level+1 so that the real weapon's level stays unchanged.
            MagicWeapon kClone = m_kWeapon.Clone();
            int nReLevel = nLevel + 1;
            kClone.SetEnhanceLev(nReLevel);

            int nRlAttr1 = kClone.GetBaseAttr(0)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(kClone.GetWeaponType(), 1, nReLevel);
            int nRlAttr2 = kClone.GetBaseAttr(1)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(kClone.GetWeaponType(), 2, nReLevel);
            int nRlAttr3 = kClone.GetBaseAttr(2)+Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(kClone.GetWeaponType(), 3, nReLevel);
            m_kLabNextLevel.text = string.Format(ConstString.UI_Weapon_NextLevel, nReLevel);

            m_kLabNextWuli.text = nRlAttr1.ToString();
            m_kLabNextZhili.text = nRlAttr2.ToString();
            m_kLabNextBingli.text = nRlAttr3.ToString();

            // Enhance rows are keyed by target level. If the row is missing, the rate, costs,
            // m_nPreLevel and button keep their previous state.
            CSVMagicWeaponEnhance.Item nConf = CSVMagicWeaponEnhance.Instance().GetItem(nLevel+1);
            if (nConf == null)
                return;
            float nBasePro = nConf.fRate;

            updateRateSprite(nBasePro);
            m_nNeedCardSoul = nConf.nCostCardSoul;
            m_nNeedBlood = nConf.nCostBlood;
            m_kNeedCardSoul.text = m_nNeedCardSoul.ToString();
            // A cost turns red when the player holds less than it needs.
            if (SYSInfoSystem.Instance().GetCardSoul() >= m_nNeedCardSoul)
                m_kNeedCardSoul.color = Color.white;
            else
                m_kNeedCardSoul.color = Color.red;
            m_kNeedBlood.text = m_nNeedBlood.ToString();
            if (SYSInfoSystem.Instance().GetBlood() >= m_nNeedBlood)
                m_kNeedBlood.color = Color.white;
            else
                m_kNeedBlood.color = Color.red;

            // Recorded only here, so SetWeapon compares against the level shown before the
            // request.
            m_nPreLevel = nLevel;
            m_kBtnConfirm.SetActive(true);
        }
    }


    /// <summary>
    /// 更新升级几率图
    /// </summary>
    /// <param name="rate"></param>
    private void updateRateSprite(float rate)
    {
        // Needs three sprites ordered ones, tens, hundreds.
        if (m_kSprNumList.Count < 3)
            return;

        // Convert.ToInt32 rounds to the nearest integer rather than truncating.
        int crate = System.Convert.ToInt32(rate * 100);
        m_nRate = crate;
        

        // Any rate of 100 or more shows "100".
        if (crate >= 100)
        {
            m_kSprNumList[0].spriteName = "D0";
            m_kSprNumList[1].spriteName = "D0";
            m_kSprNumList[2].spriteName = "D1";

            for (int i = 0; i < m_kSprNumList.Count; i++)
                m_kSprNumList[i].gameObject.SetActive(true);
        }
        else if (crate >= 10)
        {
            // Example: 47 gives index 0 "D7" and index 1 "D4", with the hundreds sprite hidden.
            int one = crate % 10;
            int ten = crate / 10;

            m_kSprNumList[0].spriteName = "D" + one;
            m_kSprNumList[1].spriteName = "D" + ten;
            m_kSprNumList[0].gameObject.SetActive(true);
            m_kSprNumList[1].gameObject.SetActive(true);
            m_kSprNumList[2].gameObject.SetActive(false);
        }
        else
        {
            // Below 10 only the ones sprite stays visible.
            m_kSprNumList[0].spriteName = "D" + crate;
            m_kSprNumList[0].gameObject.SetActive(true);
            m_kSprNumList[1].gameObject.SetActive(false);
            m_kSprNumList[2].gameObject.SetActive(false);
        }
    }


    void OnConfirm(GameObject kGo)
    {
        int nLevel = m_kWeapon.GetEnhanceLev();
        // The cap is rechecked here because the level may have changed since the last refresh.
        if (nLevel >= m_nMaxLevel)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Weapon_MaxLevel);
            return;
        }


        if (SYSInfoSystem.Instance().GetCardSoul() < m_nNeedCardSoul)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
            return;
        }

        if (SYSInfoSystem.Instance().GetBlood() < m_nNeedBlood)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.BloodNotEnough);
            return;
        }

        // The rate comes from the last updateRateSprite call.
        int nSucRate = m_nRate;

        CSVMagicWeaponEnhance.Item nNextConf = CSVMagicWeaponEnhance.Instance().GetItem(nLevel + 1);
        if (nNextConf == null)
            return;
        int nBackLev = nNextConf.nLevDown;
        // Only rows whose failure lowers the level ask for confirmation and quote the rate; other
        // rows enhance at once.
        if (nBackLev > 0)
        {
            string strContent = string.Format(ConstString.UI_Weapon_UpgradeNotice, nSucRate);

            GameObject kDlg = Singleton<UIManager>.Instance().ShowConfirmAskUI(strContent);
            kDlg.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnDoUpgrade;
            kDlg.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
        }
        else
            OnDoUpgrade();
        

    }

    

    void OnDoUpgrade()
    {
        // Rejects a request in the same second as the previous one, or the next. Example: recorded
        // 10 and now 10.9 gives 10 < 11, so it is rejected. The timestamp updates even on a
        // rejection, so rapid clicking keeps being refused.
        int nSecond = (int)Time.realtimeSinceStartup;
        if (m_nRecordTime != 0 && nSecond < m_nRecordTime + 1)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_CanNot_ClickFast);
            m_nRecordTime = nSecond;
            return;
        }
        m_nRecordTime = nSecond;

        // The flag is set before the request so that the resulting SetWeapon shows the outcome.
        SetFlag(true);
        Singleton<SYSMagicWeapon>.Instance().Enhance(m_kWeapon.Guid);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }

    public void SetFlag(bool flag)
    {
        m_bFlag = flag;
    }

}
