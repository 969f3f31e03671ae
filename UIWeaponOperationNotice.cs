/*
 * Shows an upgrade result popup: SetData fills the weapon icon, name, level before and after, and
 * a success or failure line, then activates itself. Confirm clears the upgrade panel's flag,
 * refreshes the operation screen and hides the popup.
 */
using UnityEngine;

public class UIWeaponOperationNotice : MonoBehaviour 
{
    public UIWeaponOperation m_kMain;
    public UIWeaponUpgrade m_kUpgrade;
    public GameObject m_kBtnConfirm;

    public UILabel m_kLabResult;
    public GameObject m_kSuccessFx;

    public UILabel m_kWeaponName;

    public UILabel m_kLabPreZhanli;
    public UILabel m_kLabPostZhanli;

    private UIMagicWeapon kWeaponIcon;
    private void Start()
    {
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
    }

    public void SetData(MagicWeapon kWeapon, int nType, int nPreLevel, int nPostLevel)
    {
        // The icon is created once on first use and reused on later calls.
        if(kWeaponIcon==null)
        {
            kWeaponIcon = SYSMagicWeapon.GetUIWeaponIcon();
            kWeaponIcon.transform.parent = gameObject.transform;
            kWeaponIcon.transform.localScale = new Vector3(1, 1, 1);
            kWeaponIcon.transform.localPosition = new Vector3(10, 0, -2);
        }
        kWeaponIcon.SetWeapon(kWeapon, false);

        m_kWeaponName.text = kWeapon.GetName();
        kWeaponIcon.gameObject.SetActive(true);
        m_kLabPostZhanli.text = nPostLevel.ToString();
        // The after-level color tag depends on the comparison: equal levels keep the first tag, a
        // drop picks one tag and a rise another; pre 5, post 6 gives "[09F738]6[-]".
        string strColor = "[FFFFFF]";
        if (nPreLevel > nPostLevel)
            strColor = "[F70909]";
        else if (nPreLevel < nPostLevel)
            strColor = "[09F738]";
        m_kLabPreZhanli.text = "[ffd700]" + ConstString.BuduiUI_LevelColon + "[-]" + nPreLevel.ToString();

        // Type 0 is treated as success and any other value as failure; both branches color the
        // after-level the same way.
        if (nType == 0)
        {
            m_kSuccessFx.SetActive(true);
            m_kLabResult.text = "[F7F709]" + ConstString.UI_Weapon_Notice_Success + "[-]";
            m_kLabPostZhanli.text = strColor + m_kLabPostZhanli.text + "[-]";
        }
        else
        {
            m_kSuccessFx.SetActive(false);
            m_kLabResult.text = "[CE0F0F]" + ConstString.UI_Weapon_Notice_Fail + "[-]";
            m_kLabPostZhanli.text = strColor + m_kLabPostZhanli.text + "[-]";
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Clears the upgrade flag before refreshing so the operation screen reloads with upgrade out
    /// of its pending state.
    /// </summary>
    private void OnConfirm(GameObject kGo)
    {
        m_kUpgrade.SetFlag(false);
        m_kMain.RefreshUI();
        gameObject.SetActive(false);
    }
}
