using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Detail tip of the selected weapon: icon, name, description lines and one row per ultra
/// attribute; the rows add their skill descriptions through SetSkillDesc.
/// </summary>
public class UIWeaponSelectDetail : MonoBehaviour
{
    public GameObject m_kIconRoot;
    public UILabel m_kLabName;
    public UILabel m_kLabDesc;
    public UILabel m_kLabSkillDesc;
    public UIWeaponUltarArrItem[] m_kUltraItems = new UIWeaponUltarArrItem[3];
    public GameObject m_kBtnRoot;

    private UIMagicWeapon m_kIcon;
    private MagicWeapon m_kWeapon;

    /// <summary>
    /// bShowButtons shows the tip's own buttons; the weapon screen keeps them hidden.
    /// </summary>
    public void SetData(MagicWeapon kWeapon, bool bShowButtons)
    {
        m_kWeapon = kWeapon;
        if (kWeapon == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        m_kBtnRoot.SetActive(bShowButtons);

        if (m_kIcon == null)
        {
            m_kIcon = SYSMagicWeapon.GetUIWeaponIcon();
            UIManager.AddChild(m_kIconRoot, m_kIcon.gameObject);
        }
        m_kIcon.SetWeapon(kWeapon, false);
        m_kLabName.text = kWeapon.GetName();

        string strDesc = string.Empty;
        List<string> kLines = Singleton<SYSMagicWeapon>.Instance().GetWeaponTipDesc(kWeapon);
        if (kLines != null)
        {
            strDesc = string.Join("\n", kLines.ToArray());
        }
        m_kLabDesc.text = strDesc;

        m_kLabSkillDesc.text = string.Empty;
        for (int i = 0; i < m_kUltraItems.Length; i++)
        {
            m_kUltraItems[i].SetData(kWeapon, i);
        }
    }

    public MagicWeapon GetSelectedWeapon()
    {
        return m_kWeapon;
    }

    /// <summary>
    /// Adds one line to the skill descriptions.
    /// </summary>
    public void SetSkillDesc(string strDesc)
    {
        if (m_kLabSkillDesc.text.Length > 0)
        {
            m_kLabSkillDesc.text += "\n";
        }
        m_kLabSkillDesc.text += strDesc;
    }
}
