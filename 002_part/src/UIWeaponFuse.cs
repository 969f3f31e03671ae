using UnityEngine;

/// <summary>
/// Fuse tab of the weapon operation screen: shows the weapon's ultra attributes and sends the
/// enhance request. It keeps a copy of the weapon as it was before the last fuse, which the
/// attribute rows compare with to pulse what grew.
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
        m_kBeforeFuse = m_kWeapon.Clone();
        Singleton<SYSMagicWeapon>.Instance().Enhance(m_kWeapon.Guid);
    }
}
