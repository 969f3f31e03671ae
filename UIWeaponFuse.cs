using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fuse tab of the weapon operation screen: shows the weapon's ultra attributes and fuses the
/// weapons picked for it into it. It keeps a copy of the weapon as it was before the last fuse,
/// which the attribute rows compare with to pulse what grew.
/// </summary>
public class UIWeaponFuse : MonoBehaviour
{
    public UIWeaponOperation m_kOperationMain;
    public UIWeaponUltarArrItem[] m_kUltraItems = new UIWeaponUltarArrItem[3];
    public UILabel m_kLabWeaponName;
    public GameObject m_kBtnConfirm;
    public GameObject m_kFx;

    private MagicWeapon m_kWeapon;
    private MagicWeapon m_kBeforeFuse;

    void Start()
    {
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
    }

    public void SetWeapon(MagicWeapon kWeapon)
    {
        m_kWeapon = kWeapon;
        if (kWeapon == null)
        {
            return;
        }
        // Another weapon starts without a previous state to compare with.
        if (m_kBeforeFuse == null || m_kBeforeFuse.Guid != kWeapon.Guid)
        {
            m_kBeforeFuse = kWeapon.Clone();
        }
        m_kLabWeaponName.text = kWeapon.GetName();
        for (int i = 0; i < m_kUltraItems.Length; i++)
        {
            m_kUltraItems[i].SetData(kWeapon, i);
        }
    }

    /// <summary>
    /// The weapon as it was before the last fuse.
    /// </summary>
    public MagicWeapon GetWeapon()
    {
        return m_kBeforeFuse;
    }

    /// <summary>
    /// Restarts the fuse effect from its beginning.
    /// </summary>
    public void PlayFx()
    {
        m_kFx.SetActive(false);
        m_kFx.SetActive(true);
    }

    void OnConfirm(GameObject go)
    {
        if (m_kWeapon == null)
        {
            return;
        }
        // A non-empty answer says why the weapon cannot take more experience.
        string strErr = Singleton<SYSMagicWeapon>.Instance().IsExpFull(m_kWeapon.Guid);
        if (!string.IsNullOrEmpty(strErr))
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(strErr);
            return;
        }
        // The weapons to feed it: all others but those a troop carries, as decompose offers them.
        List<MagicWeapon> weapons = new List<MagicWeapon>(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);
        MagicWeaponFilterController filters = new MagicWeaponFilterController();
        filters.AddFilter(new MagicWeaponGuidFilter(m_kWeapon.Guid));
        filters.AddFilter(new MagicWeaponTroopFilter());
        filters.Run(weapons);
        new MagicWeaponSort().Sort(weapons, false);

        UIWeaponList uiWeaponListComp = SYSMagicWeapon.GetUIWeaponList();
        uiWeaponListComp.SetWeaponList(weapons, string.Empty);
        uiWeaponListComp.gameObject.SetActive(true);
        uiWeaponListComp.m_eventOnWeaponSelect += OnSelectFood;
    }

    void OnSelectFood(List<int> kFoodWeapons)
    {
        m_kBeforeFuse = m_kWeapon.Clone();
        // The tab offers no diamond boost, so the fuse is the normal upgrade type, which costs none.
        Singleton<SYSMagicWeapon>.Instance().Upgrade(m_kWeapon.Guid, (int)EMagicWeaponUpgradeType.NW_Upgrade_normal, kFoodWeapons);
    }
}
