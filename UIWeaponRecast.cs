/*
 * Drives the recast tab: it lists formulas that match the weapon as cloned grid items, shows the
 * cost and material of the formula picked through SetFormulaId, and runs a recast through
 * validation, a confirm dialog, an effect and a delayed request. When no formula matches, it shows
 * a max-level view with the weapon's current formula description instead. UIWeaponOperation calls
 * SetWeapon on each refresh and ShowNotice after recast data changes. The selected formula id
 * survives refreshes of the same weapon and resets when the weapon changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWeaponRecast : MonoBehaviour 
{
    public UIWeaponOperation m_kOperationMain;
    public UIGrid m_kGrid;
    public GameObject m_kCanRecastObj;
    public GameObject m_kMaxlevelObj;
    public UILabel m_kMaxFormulaDesc;
    public UILabel m_kMaxFormulaWeaponName;
    private UIMagicWeapon kMaxWeaponIcon;
    public UILabel m_kFormula;
    public UITexture m_kTexMetrial;
    public UILabel m_kLabMetrialName;
    public UIWeaponRecastItem m_kItem;
    public SpringPanel m_kSpring;

    private UIMagicWeapon kWeaponIcon;
    public UILabel m_kLabWeaponName;

    public GameObject m_kFx1;

    public UILabel m_kLabNeedCardSoul;
    public GameObject m_kBtnConfirm;
    public GameObject m_kBtnHelp;
    public GameObject m_kMetrailBtn;
    public UIAdvStarNotice m_kNotice;
    public GameObject m_kBtnFormulaDesc;

    //////////////////////////////////////////////////////////////////////////
    private CSVMagicWeaponFormula.Item m_kFormulaItem = null;
    /// <summary>
    /// Set by SetFormulaId and reset to 0 in SetWeapon when a different weapon arrives.
    /// </summary>
    private int m_nFormulaCsvID;
    private MagicWeapon m_kWeapon;
    private bool bInitFlag = false;

    void Awake()
    { 
        // The grid's starting position is stored so each rebuild can scroll it back to the start.
        m_kGridPos = m_kGrid.transform.localPosition; 
    }

    public void SetWeapon(MagicWeapon kWeapon)
    {
        // Re-setting the same weapon (for example after a recast refresh) keeps the chosen
        // formula; a new Guid, or the first call, clears it.
        if (m_kWeapon == null || m_kWeapon.Guid != kWeapon.Guid)
            m_nFormulaCsvID = 0;
        m_kWeapon = kWeapon;

        List<CSVMagicWeaponFormula.Item> kList = Singleton<SYSMagicWeapon>.Instance().GetMatchFormulas(m_kWeapon.Guid);
        // A null formula list stops here, so neither view is rebuilt.
        if (kList == null)
            return;

        RefreshUI();
        RefreshFormula();
    }

    private void Start()
    {
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        UIEventListener.Get(m_kMetrailBtn).onClick += OnClickMetrial;
        UIEventListener.Get(m_kBtnFormulaDesc).onClick += OnShowExclusiveDesc;
    }

    private void OnHelp(GameObject kGo)
    {
        // Shifts the help window one unit along z so it draws in front.
        GameObject go = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_WeaponRecast);
        if (go != null)
            go.transform.localPosition += new Vector3(0, 0, -1);
    }

    private void RefreshFormula()
    {
        // Unity's Destroy is deferred until the end of the frame, so childCount stays constant
        // while this loop walks the children.
        for (int i = 0; i < m_kGrid.transform.childCount; i++)
        {
            GameObject go = m_kGrid.transform.GetChild(i).gameObject;
            Destroy(go);
        }

        m_kGrid.transform.localPosition = m_kGridPos;

        List<CSVMagicWeaponFormula.Item> kList = Singleton<SYSMagicWeapon>.Instance().GetMatchFormulas(m_kWeapon.Guid);

        for (int i = 0; i < kList.Count; i++)
        {
            // Each formula gets a clone of the template item, and the template itself is hidden
            // after the loop.
            GameObject go = NGUITools.AddChild(m_kGrid.gameObject, m_kItem.gameObject);
            go.GetComponent<UIWeaponRecastItem>().SetFormulaParam(kList[i]);
            go.gameObject.SetActive(true);
        }

        m_kItem.gameObject.SetActive(false);

        // No matching formulas switches to the max-level view: recast controls and the confirm
        // button hide, and the weapon's current formula is described.
        if (kList == null || kList.Count == 0)
        {
            m_kCanRecastObj.SetActive(false);
            m_kMaxlevelObj.SetActive(true);
            m_kBtnConfirm.SetActive(false);

            //设置公式描述
            CSVMagicWeaponFormula.Item kItem;
            kItem = CSVMagicWeaponFormula.Instance().GetItem(m_kWeapon.FormulaID);
            if (kItem != null)
            {
                m_kMaxFormulaDesc.text = updateWeaponDesc(kItem);
            }

            // Created lazily under the max-level view and reused afterward.
            if (kMaxWeaponIcon == null)
            {
                kMaxWeaponIcon = SYSMagicWeapon.GetUIWeaponIcon();
                kMaxWeaponIcon.transform.parent = m_kMaxlevelObj.transform;
                kMaxWeaponIcon.transform.localScale = new Vector3(1, 1, 1);
                kMaxWeaponIcon.transform.localPosition = new Vector3(0, -40, -5);
            }
            kMaxWeaponIcon.SetWeapon(m_kWeapon, false);
            kMaxWeaponIcon.gameObject.SetActive(true);
            m_kMaxFormulaWeaponName.text = m_kWeapon.GetName();
        }

        // Resets the scroll view to its start: panel at origin, clip range 178 by 426, spring
        // target at y 0, and the grid is laid out again.
        m_kSpring.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        m_kSpring.gameObject.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 178f, 426f);
        m_kSpring.target.y = 0.0f;
        m_kSpring.enabled = true;
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
    }
    /// <summary>
    /// The icon and name always update; the cost, material and formula text update only when the
    /// selected id resolves to a formula, otherwise those labels keep their previous content.
    /// </summary>
    private void RefreshUI()
    {
        //重设公式状态
        if (kWeaponIcon == null)
        {
            kWeaponIcon = SYSMagicWeapon.GetUIWeaponIcon();
            kWeaponIcon.transform.parent = m_kCanRecastObj.transform;
            kWeaponIcon.transform.localScale = new Vector3(1, 1, 1);
            kWeaponIcon.transform.localPosition = new Vector3(-155, 75, -2);
        }
        kWeaponIcon.SetWeapon(m_kWeapon, false);
        kWeaponIcon.gameObject.SetActive(true);
        m_kLabWeaponName.text = m_kWeapon.GetName();
        m_kFormulaItem = CSVMagicWeaponFormula.Instance().GetItem(m_nFormulaCsvID);
        if (m_kFormulaItem == null)
            return;

        m_kCanRecastObj.SetActive(true);
        m_kMaxlevelObj.SetActive(false);
        m_kBtnConfirm.SetActive(true);

        //洗练要求
        m_kLabNeedCardSoul.text = (m_kFormulaItem.nCostSoul).ToString();
        // Red when the cost exceeds the player's soul; a cost of 500 with 300 owned shows red.
        m_kLabNeedCardSoul.color = m_kFormulaItem.nCostSoul > SYSInfoSystem.Instance().GetCardSoul() ? Color.red : Color.white;

        CSVMagicWeaponMaterial.Item kMetrialItem = CSVMagicWeaponMaterial.Instance().GetItem(m_kFormulaItem.nMaterialType);
        if (kMetrialItem != null)
        {
            RenderUtility.LoadUITexture(m_kTexMetrial, "UI/Weapon/" + kMetrialItem.strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
            int nMetrialValue = Singleton<SYSMagicWeapon>.Instance().GetMaterialValue(kMetrialItem.id);
            // Kept for OnClickMetrial's notice text.
            m_kStrMetrialName = kMetrialItem.strName;
            // Owned material is tagged with one color when it meets the requirement and another
            // when short; 3 owned of 5 needed gives "Name [FF0000]3[-]/5".
            m_kLabMetrialName.text = (nMetrialValue >= m_kFormulaItem.nMaterialValue)
                ? kMetrialItem.strName + " [3DEE11]" + nMetrialValue + "[-]/" + m_kFormulaItem.nMaterialValue
                : kMetrialItem.strName + " [FF0000]" + nMetrialValue + "[-]/" + m_kFormulaItem.nMaterialValue;
        }
        m_kFormula.text = updateWeaponDesc(m_kFormulaItem);
    }
    /// <summary>
    /// Builds one line per target slot, "name: all-bonus value, skill+level", and stops at the
    /// first slot whose target id has no card row. If the weapon is equipped but its chief card or
    /// card row can't be found, it returns empty. arrTargets, arrBaseEnhance, arrPassiveIDs and
    /// arrPassiveLevs need an entry for every slot that is reached, up to six.
    /// </summary>
    private string updateWeaponDesc(CSVMagicWeaponFormula.Item kItem)
    {
        string weaponDesc = string.Empty;
        int[] tempIDs = kItem.arrTargets;
        float[] tempArrBaseEnhance = kItem.arrBaseEnhance;
        int[] tempArrPassiveIDs = kItem.arrPassiveIDs;
        int[] tempArrPassiveLevs = kItem.arrPassiveLevs;

        //找出武器装备发现者guid
        int nMagicWeaponPosition = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(m_kWeapon.Guid);
        int nCardGuid = 0;
        int nCardId = 0;

        // A position of -1 is treated as not equipped, and nCardId stays 0.
        if (nMagicWeaponPosition != -1)
        {
            nCardGuid = SYSBuduiSystem.GetChiefGUID(nMagicWeaponPosition);

            Card kFreshender = Singleton<SYSCardSystem>.Instance().FindOneCard(nCardGuid);
            if (kFreshender == null)
            {
                return string.Empty;
            }

            CSVCard.Item item = CSVCard.Instance().GetItem(kFreshender.GetCsvId());
            if (item == null)
                return string.Empty;

            nCardId = item.id;
        }

        for (int i = 0; i < 6; i++)
        {
            CSVCard.Item kSubItem = CSVCard.Instance().GetItem(tempIDs[i]);
            CSVPassiveSkill.Item kSkill = Singleton<SYSMagicWeapon>.Instance().GetSkill(tempArrPassiveIDs[i], 1);

            if (kSubItem == null)
                break;

            // Both branches currently produce the same tagged line; the branch only separates the
            // equipped chief's card from other targets.
            if (kSubItem.id == nCardId)
            {
                string strColor = string.Empty;
                if (kSubItem.nQuality == 5)
                    strColor = "[ffd700]";
                else
                    strColor = "[ffd700]";

                weaponDesc += strColor;              
                weaponDesc += kSubItem.strName + ": " + ConstString.UI_Weapon_All + tempArrBaseEnhance[i];
                weaponDesc += kSkill != null ? (", " + kSkill.strName + "+" + tempArrPassiveLevs[i]) : string.Empty;
                weaponDesc += "\n";
                weaponDesc += "[-]";
            }
            else
            {
                weaponDesc += "[ffd700]";                
                weaponDesc += kSubItem.strName + ": " + ConstString.UI_Weapon_All + tempArrBaseEnhance[i];
                weaponDesc += kSkill != null ? (", " + kSkill.strName + "+" + tempArrPassiveLevs[i]) : string.Empty; 
                weaponDesc += "\n";
                weaponDesc += "[-]";  
            }
        }
        return weaponDesc;
    }
    /// <summary>
    /// Reselecting the current formula does nothing; a new id plays a sound and refreshes the
    /// details.
    /// </summary>
    public void SetFormulaId(int nId)
    {
        if (m_nFormulaCsvID == nId)
            return;
        m_nFormulaCsvID = nId;
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_OPEN_UI, "charCreateScene/cardFlyIn");
        RefreshUI();
    }

    public void OnClickMetrial(GameObject kGo)
    {
        // Wraps the stored material name in a highlight tag inside the dispatch prompt.
        string result = string.Format(ConstString.UI_Weapon_GoDispatch, "[FFCC33]" + string.Format(ConstString.UI_NameWithKuang, m_kStrMetrialName) + "[-]");
        m_kNotice.SetNotic(result);
        m_kNotice.gameObject.SetActive(true);
    }
    private void OnConfirm(GameObject kGo)
    {
        // Ignores a weapon with Guid 0, and ignores presses while the effect is active, which
        // covers the 2.5 seconds before the request is sent.
        if (m_kWeapon.Guid == 0)
            return;

        if (m_kFx1.activeSelf)
            return;

        // CanRecast returns null when allowed, otherwise the first failing message, checking
        // formula, then soul, then material.
        String strFlag = CanRecast(m_nFormulaCsvID);
        if (strFlag != null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strFlag);
            return;
        }

        // The confirm dialog runs OnDoRecast on accept and closes itself through OnCloseAskUI on
        // cancel.
        GameObject obj = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Weapon_Recast_Confirm);
        obj.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += OnDoRecast;
        obj.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += OnCloseAskUI;
    }

    private string CanRecast(int iFormulaCsvID)
    {
        CSVMagicWeaponFormula.Item item = CSVMagicWeaponFormula.Instance().GetItem(iFormulaCsvID);
        if (item == null)
        {
            return ConstString.UI_Weapon_Cannot_Recast;
        }

        if (SYSInfoSystem.Instance().GetCardSoul() < item.nCostSoul)
        {
            return ConstString.CardSoulNotEnough;
        }

        if (Singleton<SYSMagicWeapon>.Instance().GetMaterialValue(item.nMaterialType) < item.nMaterialValue)
        {
            return ConstString.UI_Weapon_MetNotEnough;
        }

        return null;
    }

    /// <summary>
    /// The effect turns on now and SendRequest turns it off, so OnConfirm is blocked until the
    /// request goes out.
    /// </summary>
    void OnDoRecast()
    {
        PlayFx();
        Invoke("SendRequest", 2.5f);
    }

    void OnCloseAskUI()
    {
        Singleton<UIManager>.Instance().OnCloseConfirmAskUI();
    }
    private void PlayFx()
    {
        AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Weapon, "UIAudio/Weapon/MWStrength");
        m_kFx1.SetActive(true);
    }
    void SendRequest()
    {
        m_kFx1.SetActive(false);
        // Uses the formula id current at send time, which SetFormulaId can change during the 2.5
        // second wait.
        Singleton<SYSMagicWeapon>.Instance().Recast(m_kWeapon.Guid, m_nFormulaCsvID);
    }
    /// <summary>
    /// Announces the selected formula by name and stays silent when the id doesn't resolve.
    /// </summary>
    public void ShowNotice()
    {
        CSVMagicWeaponFormula.Item item = CSVMagicWeaponFormula.Instance().GetItem(m_nFormulaCsvID);
        if (item == null)
            return;
        String name = item.strName;
        SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.UI_Weapon_RecastSuccess, name));
    }

    private void OnShowExclusiveDesc(GameObject kGo)
    {
        GameObject go = Singleton<UIManager>.Instance().ShowTip();
        if (go == null)
            return;
        UITip kTip = go.GetComponent<UITip>();
        // Passes the current formula item, which is null until RefreshUI resolves a selection.
        kTip.SetExclusive(m_kFormulaItem);
    }

    //////////////////////////////////////////////////////////////////////////
    private Vector3 m_kGridPos;
    private string m_kStrMetrialName;
}
