/*
 * Runs a two-slot weapon panel in which the player picks a right weapon, then a left weapon,
 * previews what the transfer would do to both, pays with reels and diamonds, and sends the
 * request. Selections are stored as guids, and RefreshUI rebuilds every label, icon and cost from
 * them. When both slots are filled, RefreshUI computes cloned "next" weapons, and the panel
 * animation makes ShowDesc alternate the stat labels between current and previewed values. Update
 * polls the weapon-data dirty flag to detect the server's result, clears the left slot, plays
 * effects and schedules a refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIWeaponSmriti : MonoBehaviour
{
    public GameObject m_kBtnAddWeaponL;
    public GameObject m_kBtnAddWeaponR;
    public GameObject m_kBtnAddWeaponLBg;
    public GameObject m_kBtnAddWeaponRBg;
    public GameObject m_kBtnConfirm;
    public GameObject m_kBtnHelp;

    public GameObject m_kObjLabelL;
    public GameObject m_kObjLabelR;

    public GameObject m_kSuccessFx;

    public UITexture m_kTexConfirmBG;
    public UILabel m_kLabConfirmText;

    public UILabel m_kLabWeaponNameL;
    public UILabel m_kLabWeaponNameR;

    public UILabel m_kLabSmritiNum;
    public UILabel m_kLabDiamondNum;

    public UILabel m_kLabUsingState;

    /// <summary>
    /// Icon widgets are created lazily in Start and parented under the add buttons; RefreshUI and
    /// the icon calls assume Start has already run.
    /// </summary>
    private UIMagicWeapon m_kWeaponIconL;
    private UIMagicWeapon m_kWeaponIconR;

    public UILabel m_kLabLevelL;
    public UILabel m_kLabWuliL;
    public UILabel m_kLabZhiliL;
    public UILabel m_kLabBingliL;
    public UILabel m_kLabZhanliL;

    public UILabel m_kLabLevelR;
    public UILabel m_kLabWuliR;
    public UILabel m_kLabZhiliR;
    public UILabel m_kLabBingliR;
    public UILabel m_kLabZhanliR;

    public UIWidgetAlphaCtrl m_kWidgetL;
    public UIWidgetAlphaCtrl m_kWidgetR;

    /// <summary>
    /// A value of SYSMagicWeapon.INVALID_GUID means the slot is empty; every branch in this class
    /// tests against it.
    /// </summary>
    int m_nWeaponGuidL;
    int m_nWeaponGuidR;
    int m_nSmritiReelNum;
    int m_nDiamondNum;
    /// <summary>
    /// The enhance level that prices the operation: the left weapon's level when one is chosen,
    /// otherwise 0.
    /// </summary>
    int m_nNeedSmritiLevel;

    /// <summary>
    /// Cur fields hold the live weapons, and Next fields hold clones with the previewed enhance
    /// levels; both are set only when both slots are filled.
    /// </summary>
    MagicWeapon m_kLCurWeapon;
    MagicWeapon m_kLNextWeapon;
    /// <summary>
    /// The Tmp fields switch between null and the matching Next clone on each ShowDesc call, which
    /// selects whether current or previewed stats are shown.
    /// </summary>
    MagicWeapon m_kLNextTmpWeapon;
    MagicWeapon m_kRCurWeapon;
    MagicWeapon m_kRNextWeapon;
    MagicWeapon m_kRNextTmpWeapon;

    /// <summary>
    /// The baseline is read when the component is constructed, so only later changes to weapon data
    /// count as a result in Update.
    /// </summary>
    int m_nDirtyResult = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);

    // Use this for initialization
    void Start()
    {
        // The null checks let Start run without creating a second icon if one already exists.
        if (m_kWeaponIconL == null)
        {
            m_kWeaponIconL = SYSMagicWeapon.GetUIWeaponIcon();
            m_kWeaponIconL.transform.parent = m_kBtnAddWeaponL.transform;
            m_kWeaponIconL.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            m_kWeaponIconL.transform.localPosition = new Vector3(10, 0f, -5f);
        }
        m_kWeaponIconL.gameObject.SetActive(false);
        if (m_kWeaponIconR == null)
        {
            m_kWeaponIconR = SYSMagicWeapon.GetUIWeaponIcon();
            m_kWeaponIconR.transform.parent = m_kBtnAddWeaponR.transform;
            m_kWeaponIconR.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            m_kWeaponIconR.transform.localPosition = new Vector3(10, 0f, -5f);
        }
        m_kWeaponIconR.gameObject.SetActive(false);
        // Listeners are added with += in Start, which Unity calls once per component, so each
        // button gets one handler.
        UIEventListener.Get(m_kBtnAddWeaponL).onClick += OnAddWeaponL;
        UIEventListener.Get(m_kBtnAddWeaponR).onClick += OnAddWeaponR;
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kBtnHelp).onClick += OnHelp;
        // The confirm button starts dimmed at 0.7; RefreshCost raises it to 1 only when both
        // currencies cover the cost.
        m_kTexConfirmBG.alpha = 0.7f;
        m_kLabConfirmText.alpha = 0.7f;
    }

    // Update is called once per frame
    void Update()
    {
        // A changed dirty flag is treated as the completed operation: the left weapon is cleared,
        // and the right one stays selected.
        int nResult = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
        if (nResult != m_nDirtyResult)
        {
            // Clearing the left guid before the delayed RefreshUI keeps the consumed left weapon
            // out of the rebuilt view.
            m_nWeaponGuidL = SYSMagicWeapon.INVALID_GUID;
            // Turning the effect off and then on restarts it, even if it is still active from an
            // earlier result.
            m_kSuccessFx.SetActive(false);
            m_kSuccessFx.SetActive(true);

            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_Smriti, "UIAudio/Smriti01", false, 1.0f);

            m_nDirtyResult = nResult;

            // The 1.5 second delay lets the success effect and sound play before the labels
            // change.
            Invoke("RefreshUI", 1.5f);
        }
        // The animation plays only while both slots are filled, because RefreshUI starts it only
        // in that case.
        if (!gameObject.animation.isPlaying)
            return;
        foreach (AnimationState animState in gameObject.GetComponent<Animation>())
        {
            // When a state passes 90% of its length, the animation is restarted and ShowDesc flips
            // the labels, so the view alternates between current and preview on each cycle.
            if (animState.normalizedTime < 0.9f)
                continue;

            gameObject.animation.Stop();

            ShowDesc();

            gameObject.animation.Play();
        }
    }

    void OnAddWeaponL(GameObject kGo)
    {
        // The right weapon must be chosen first because the left list is filtered by the right
        // weapon's enhance level.
        if (m_nWeaponGuidR == SYSMagicWeapon.INVALID_GUID)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Smriti_SelectWeaponRFirst);
            return;
        }
        else
        {
            MagicWeapon weapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_nWeaponGuidR);
            MagicWeaponFilterController filters = new MagicWeaponFilterController();
            // The filter is built from the right weapon's enhance level plus one; for a right
            // weapon at +4, the filter receives 5.
            filters.AddFilter(new MagicWeaponEnhanceLevFilter(weapon.GetEnhanceLev() + 1), true);

            List<MagicWeapon> weapons = new List<MagicWeapon>();
            weapons.AddRange(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);

            filters.Run(weapons);

            MagicWeaponSort sort = new MagicWeaponSort();
            sort.Sort(weapons, false);

            GameObject uiWeaponListMSG = Singleton<UIManager>.Instance().ShowSelectWeaponUI();
            if (uiWeaponListMSG == null)
            {
                return;
            }

            UIWeaponList uiWeaponListComp = uiWeaponListMSG.GetComponent<UIWeaponList>();
            // The notice string shows the right weapon's enhance level to the player.
            uiWeaponListComp.SetWeaponList(weapons, string.Format(ConstString.UI_WeaponSmritiNotice, weapon.GetEnhanceLev()));
            uiWeaponListComp.gameObject.SetActive(true);
            // The handler is added each time the list opens, and onSelectWeaponLOK then receives
            // the chosen ids.
            uiWeaponListComp.m_eventOnWeaponSelect += onSelectWeaponLOK;
        }
    }

    void onSelectWeaponLOK(List<int> nWeaponList)
    {
        // Only the first id is used, so the list must return at least one.
        m_nWeaponGuidL = nWeaponList[0];
        RefreshUI();
    }
    void OnAddWeaponR(GameObject kGo)
    {
        // A filter controller with no filters added is run here, so the right-side list can show
        // every owned weapon.
        MagicWeaponFilterController filters = new MagicWeaponFilterController();
        List<MagicWeapon> weapons = new List<MagicWeapon>();
        weapons.AddRange(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);

        filters.Run(weapons);

        MagicWeaponSort sort = new MagicWeaponSort();
        sort.Sort(weapons, false);

        GameObject messageListMSG = Singleton<UIManager>.Instance().ShowSelectWeaponUI();
        if (messageListMSG == null)
        {
            return;
        }

        UIWeaponList uiWeaponListComp = messageListMSG.GetComponent<UIWeaponList>();
        uiWeaponListComp.SetWeaponList(weapons, string.Empty);
        uiWeaponListComp.gameObject.SetActive(true);

        uiWeaponListComp.m_eventOnWeaponSelect += onSelectWeaponROK;
    }
    void onSelectWeaponROK(List<int> nWeaponList)
    {
        m_nWeaponGuidR = nWeaponList[0];
        // Choosing a new right weapon clears the left one, because the left choice was filtered
        // against the old right weapon's level.
        m_nWeaponGuidL = SYSMagicWeapon.INVALID_GUID;
        RefreshUI();
    }
    void RefreshUI()
    {
        string leftName = ConstString.UI_Smriti_SelectWeaponL;
        string rightName = ConstString.UI_Smriti_SelectWeaponR;
        m_kObjLabelL.SetActive(false);
        m_kObjLabelR.SetActive(false);
        // The cost level resets to 0 so an empty left slot is priced at level 0.
        m_nNeedSmritiLevel = 0;

        if (m_nWeaponGuidL != SYSMagicWeapon.INVALID_GUID)
        {
            MagicWeapon weapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_nWeaponGuidL);
            leftName = weapon.GetName();

            if (0 < weapon.GetEnhanceLev())
            {
                // A positive level is added to the name; a weapon at level 3 shows as its name
                // followed by " + 3", and level 0 shows the bare name.
                leftName = leftName + " + " + weapon.GetEnhanceLev();
            }

            GetWeaponDesc(weapon, m_kLabLevelL, m_kLabWuliL, m_kLabZhiliL, m_kLabBingliL, m_kLabZhanliL);

            m_kWidgetL.m_fAlpha = 1;
            m_kLabUsingState.text = string.Empty;
            // Stopping the animation here halts the preview toggle; it restarts below only if both
            // slots are filled.
            gameObject.animation.Stop();
            // show icon
            m_kWeaponIconL.SetWeapon(weapon);
            m_kWeaponIconL.gameObject.SetActive(true);
            m_kObjLabelL.SetActive(true);

            m_nNeedSmritiLevel = weapon.GetEnhanceLev();
        }
        if (m_nWeaponGuidR != SYSMagicWeapon.INVALID_GUID)
        {
            MagicWeapon weapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_nWeaponGuidR);
            rightName = weapon.GetName();

            if (0 < weapon.GetEnhanceLev())
            {
                rightName = rightName + " + " + weapon.GetEnhanceLev();
            }

            GetWeaponDesc(weapon, m_kLabLevelR, m_kLabWuliR, m_kLabZhiliR, m_kLabBingliR, m_kLabZhanliR);

            m_kWidgetR.m_fAlpha = 1;
            m_kLabUsingState.text = string.Empty;
            gameObject.animation.Stop();
            // show icon
            m_kWeaponIconR.SetWeapon(weapon);
            m_kWeaponIconR.gameObject.SetActive(true);
            m_kObjLabelR.SetActive(true);
        }
        if (m_nWeaponGuidL != SYSMagicWeapon.INVALID_GUID && m_nWeaponGuidR != SYSMagicWeapon.INVALID_GUID)
        {
            m_kObjLabelL.SetActive(true);
            m_kObjLabelR.SetActive(true);
            m_kLabUsingState.gameObject.SetActive(true);
            m_kLCurWeapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_nWeaponGuidL);
            m_kRCurWeapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(m_nWeaponGuidR);
            // Clones keep the live weapons unchanged while the preview levels are written onto the
            // copies.
            m_kLNextWeapon = m_kLCurWeapon.Clone();
            m_kRNextWeapon = m_kRCurWeapon.Clone();
            int peachlev = 0;
            int NIANSHOUlev = 0;
            // The first out level from the smriti calculation goes to the left clone and the
            // second goes to the right clone.
            Singleton<SYSMagicWeapon>.Instance().MagicWeaponSmriti(m_kRCurWeapon, m_kLCurWeapon, out peachlev,
                                                                   out NIANSHOUlev);
            m_kLNextWeapon.SetEnhanceLev(peachlev);
            m_kRNextWeapon.SetEnhanceLev(NIANSHOUlev);
            // ClearText empties the labels, and ShowDesc at once writes values back in through the
            // Tmp toggle.
            ClearText();
            ShowDesc();
            gameObject.animation.Play();
            m_nNeedSmritiLevel = m_kLCurWeapon.GetEnhanceLev();
        }
        else
        {
            m_kLabUsingState.gameObject.SetActive(false);
        }
        // The "add" backgrounds show only while a slot is empty, and the icons below show only
        // while it is filled.
        m_kBtnAddWeaponLBg.SetActive(m_nWeaponGuidL == SYSMagicWeapon.INVALID_GUID);
        m_kBtnAddWeaponRBg.SetActive(m_nWeaponGuidR == SYSMagicWeapon.INVALID_GUID);

        if (m_nWeaponGuidL != SYSMagicWeapon.INVALID_GUID)
        {
            m_kWeaponIconL.SetWeapon(m_nWeaponGuidL);
        }

        m_kWeaponIconL.gameObject.SetActive(m_nWeaponGuidL != SYSMagicWeapon.INVALID_GUID);

        if (m_nWeaponGuidR != SYSMagicWeapon.INVALID_GUID)
        {
            m_kWeaponIconR.SetWeapon(m_nWeaponGuidR);
        }

        m_kWeaponIconR.gameObject.SetActive(m_nWeaponGuidR != SYSMagicWeapon.INVALID_GUID);

        m_kLabWeaponNameL.text = leftName;
        m_kLabWeaponNameR.text = rightName;

        // refresh pay
        RefreshCost(m_nNeedSmritiLevel);
    }

    void ClearText()
    {
        m_kLabUsingState.text = string.Empty;

        m_kLabLevelL.text = string.Empty;
        m_kLabWuliL.text = string.Empty;
        m_kLabZhiliL.text = string.Empty;
        m_kLabBingliL.text = string.Empty;
        m_kLabZhanliL.text = string.Empty;

        m_kLabLevelR.text = string.Empty;
        m_kLabWuliR.text = string.Empty;
        m_kLabZhiliR.text = string.Empty;
        m_kLabBingliR.text = string.Empty;
        m_kLabZhanliR.text = string.Empty;

    }
    void ShowDesc()
    {
        //left
        if (m_kLNextTmpWeapon == null)
        {
            // The left toggle also drives the shared using-state label: "Use" when the preview is
            // shown, "NotUse" when current values are shown.
            m_kLabUsingState.text = ConstString.UI_Smriti_Use;
            m_kLNextTmpWeapon = m_kLNextWeapon;
        }
        else
        {
            m_kLabUsingState.text = ConstString.UI_Smriti_NotUse;
            m_kLNextTmpWeapon = null;
        }
        GetWeaponDescCompare(m_kLCurWeapon, m_kLNextTmpWeapon, m_kLabLevelL, m_kLabWuliL, m_kLabZhiliL,
                             m_kLabBingliL, m_kLabZhanliL);
        //right
        if (m_kRNextTmpWeapon == null)
        {
            // The right side flips in the same call, so both columns show the same mode.
            m_kRNextTmpWeapon = m_kRNextWeapon;
        }
        else
        {
            m_kRNextTmpWeapon = null;
        }
        GetWeaponDescCompare(m_kRCurWeapon, m_kRNextTmpWeapon, m_kLabLevelR, m_kLabWuliR, m_kLabZhiliR,
                             m_kLabBingliR, m_kLabZhanliR);
    }
    void OnEnable()
    {
        // Costs are refreshed on enable because reel and diamond counts may have changed while the
        // panel was hidden.
        RefreshCost(m_nNeedSmritiLevel);
    }

    void RefreshCost(int nLevel)
    {
        m_nSmritiReelNum = 0;
        m_nDiamondNum = 0;
        // The counts reset to 0 before the lookup, so a failed lookup leaves a cost of 0 rather
        // than a stale one.
        Singleton<SYSMagicWeapon>.Instance().GetWeaponSmritiCost(nLevel, out m_nSmritiReelNum, out m_nDiamondNum);

        bool enough1 = false;
        bool enough2 = false;

        // This plain text is overwritten below by the colour-tagged version.
        m_kLabDiamondNum.text = m_nDiamondNum.ToString();
        // check first pay
        if (SYSInfoSystem.Instance().GetSmritiReel() >= m_nSmritiReelNum)
        {
            enough1 = true;
            // The NGUI colour tags show white when the player can pay and red when they cannot;
            // OnConfirm checks the same counts again.
            m_kLabSmritiNum.text = "[FFFFFF]" + m_nSmritiReelNum;
        }
        else
        {
            m_kLabSmritiNum.text = "[FF0000]" + m_nSmritiReelNum;
        }

        // check second pay
        if (SYSInfoSystem.Instance().GetMoney() >= m_nDiamondNum)
        {
            enough2 = true;
            m_kLabDiamondNum.text = "[FFFFFF]" + m_nDiamondNum;
        }
        else
        {
            m_kLabDiamondNum.text = "[FF0000]" + m_nDiamondNum;
        }
        // Both currencies must be sufficient before the confirm button is shown at full alpha.
        if (enough1 && enough2 != false)
        {
            m_kTexConfirmBG.alpha = 1f;
            m_kLabConfirmText.alpha = 1f;
        }
        else
        {
            m_kTexConfirmBG.alpha = 0.7f;
            m_kLabConfirmText.alpha = 0.7f;
        }
    }

    void GetWeaponDesc(MagicWeapon weapon, UILabel level, UILabel wuli, UILabel zhili, UILabel bingli, UILabel zhanli)
    {
        int nLev = weapon.GetEnhanceLev();

        level.text = nLev.ToString();

        // Each stat adds base attribute slot 0, 1 or 2 to the enhance bonus for type 1, 2 or 3 at
        // the current level; for example, base 10 plus a bonus of 5 shows 15.
        int nWuliValue = weapon.GetBaseAttr(0) +
                         Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weapon.GetWeaponType(),
                                                                                   1, nLev);
        int nZhiliValue = weapon.GetBaseAttr(1) +
                          Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weapon.GetWeaponType(),
                                                                                    2, nLev);
        int nBingliValue = weapon.GetBaseAttr(2) +
                           Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weapon.GetWeaponType(),
                                                                                     3, nLev);

        // The last value shown is the plain sum of the three stats.
        int nZhanliValue = nWuliValue + nZhiliValue + nBingliValue;

        wuli.text = nWuliValue.ToString();
        zhili.text = nZhiliValue.ToString();
        bingli.text = nBingliValue.ToString();
        zhanli.text = nZhanliValue.ToString();
    }

    void GetWeaponDescCompare(MagicWeapon weaponCur, MagicWeapon weaponNext, UILabel level, UILabel wuli, UILabel zhili, 
                              UILabel bingli, UILabel zhanli)
    {
        int nLevCur = weaponCur.GetEnhanceLev();
        int nWuliValueCur = weaponCur.GetBaseAttr(0) +
                 Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponCur.GetWeaponType(), 1, nLevCur);
        int nZhiliValueCur = weaponCur.GetBaseAttr(1) +
                      Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponCur.GetWeaponType(), 2, nLevCur);
        int nBingliValueCur = weaponCur.GetBaseAttr(2) +
                       Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponCur.GetWeaponType(), 3, nLevCur);

        int nZhanliValueCur = nWuliValueCur + nZhiliValueCur + nBingliValueCur;
        // With no preview weapon, the labels fall back to plain current values, which is the state
        // ShowDesc produces on its alternate calls.
        if (weaponNext == null)
        {
            GetWeaponDesc(weaponCur, level, wuli, zhili, bingli, zhanli);
            return;
        }
        int nLevNext = weaponNext.GetEnhanceLev();
        int nWuliValueNext = weaponNext.GetBaseAttr(0) +
                 Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponNext.GetWeaponType(), 1, nLevNext);
        int nZhiliValueNext = weaponNext.GetBaseAttr(1) +
                      Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponNext.GetWeaponType(), 2, nLevNext);
        int nBingliValueNext = weaponNext.GetBaseAttr(2) +
                       Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weaponNext.GetWeaponType(), 3, nLevNext);

        int nZhanliValueNext = nWuliValueNext + nZhiliValueNext + nBingliValueNext;

        // Each preview value is compared with its current value: red if lower, green if higher,
        // untagged if equal; "[-]" closes the colour. For example, current 120 and next 150 shows
        // "[66FF00]150[-]".
        if (nLevCur > nLevNext)
        {
            level.text = "[FF0000]" + nLevNext + "[-]";
        }
        else if (nLevCur == nLevNext)
        {
            level.text = nLevNext.ToString();
        }
        else
        {
            level.text = "[66FF00]" + nLevNext + "[-]";
        }

        if (nWuliValueCur > nWuliValueNext)
        {
            wuli.text = "[FF0000]" + nWuliValueNext + "[-]";
        }
        else if (nWuliValueCur == nWuliValueNext)
        {
            wuli.text = nWuliValueNext.ToString();
        }
        else
        {
            wuli.text = "[66FF00]" + nWuliValueNext + "[-]";
        }

        if (nZhiliValueCur > nZhiliValueNext)
        {
            zhili.text = "[FF0000]" + nZhiliValueNext + "[-]";
        }
        else if (nZhiliValueCur == nZhiliValueNext)
        {
            zhili.text = nZhiliValueNext.ToString();
        }
        else
        {
            zhili.text = "[66FF00]" + nZhiliValueNext + "[-]";
        }

        if (nBingliValueCur > nBingliValueNext)
        {
            bingli.text = "[FF0000]" + nBingliValueNext + "[-]";
        }
        else if (nBingliValueCur == nBingliValueNext)
        {
            bingli.text = nBingliValueNext.ToString();
        }
        else
        {
            bingli.text = "[66FF00]" + nBingliValueNext + "[-]";
        }

        if (nZhanliValueCur > nZhanliValueNext)
        {
            zhanli.text = "[FF0000]" + nZhanliValueNext + "[-]";
        }
        else if (nZhanliValueCur == nZhanliValueNext)
        {
            zhanli.text = nZhanliValueNext.ToString();
        }
        else
        {
            zhanli.text = "[66FF00]" + nZhanliValueNext + "[-]";
        }
    }

    void OnConfirm(GameObject kGo)
    {
        // The checks run in a set order: right slot, left slot, reel count, diamond count; only
        // the first failure is reported.
        if (m_nWeaponGuidR == SYSMagicWeapon.INVALID_GUID)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Smriti_SelectWeaponRFirst);
            return;
        }

        if (m_nWeaponGuidL == SYSMagicWeapon.INVALID_GUID)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Smriti_SelectWeaponLFirst);
            return;
        }

        // These checks use the counts cached by the last RefreshCost, so they rely on RefreshUI or
        // OnEnable having run since the selection changed.
        if (m_nSmritiReelNum > SYSInfoSystem.Instance().GetSmritiReel())
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Smriti_SmritiReelNotEnough);
            return;
        }

        if (m_nDiamondNum > SYSInfoSystem.Instance().GetMoney())
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Smriti_DiamondNotEnough);
            return;
        }

        // Handlers are added to the dialog each time confirm passes, and nothing is sent until the
        // player accepts.
        GameObject gameObjectSmirit = Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.UI_Smirit_Confirm);
        gameObjectSmirit.GetComponent<UIMessageBoxConfirm>().m_eventOnConfirm += onSmritiConfirm;
        gameObjectSmirit.GetComponent<UIMessageBoxConfirm>().m_eventOnCancel += onSmritiCancel;
    }

    void onSmritiConfirm()
    {
        // The reply is not awaited here; Update sees the result through the dirty flag.
        Singleton<SYSMagicWeapon>.Instance().OnReqSmritiWeapon(m_nWeaponGuidL, m_nWeaponGuidR);
    }

    void onSmritiCancel()
    {
    }

    void OnHelp(GameObject kGo)
    {
        Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_WeaponSmriti);
    }
}
