using UnityEngine;

/// <summary>
/// The troop screen: one panel a button (upgrade, retinue, advance star, weapon); the weapon
/// panel's change button opens the weapon list. Opened from a battle's preparation it returns
/// there on close.
/// </summary>
public class UIBudui : MonoBehaviour
{
    public GameObject m_kBtnUpgrade;
    public GameObject m_kBtnRetinue;
    public GameObject m_kBtnAdvStar;
    public GameObject m_kBtnWeapon;
    public GameObject m_kBtnClose;

    public GameObject m_kPanelUpgrade;
    public GameObject m_kPanelRetinue;
    public GameObject m_kPanelAdvStar;
    public GameObject m_kPanelWeapon;

    EBattleType m_eBattleType = EBattleType.EBT_None;

    void Start()
    {
        UIEventListener.Get(m_kBtnUpgrade).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnRetinue).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnAdvStar).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnWeapon).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    /// <summary>
    /// Runs on every show; starts on the upgrade panel.
    /// </summary>
    public void Init(EBattleType eBattleType)
    {
        m_eBattleType = eBattleType;
        OnButtonClick(m_kBtnUpgrade);
    }

    public void OnButtonClick(GameObject kBtn)
    {
        m_kPanelUpgrade.SetActive(kBtn == m_kBtnUpgrade);
        m_kPanelRetinue.SetActive(kBtn == m_kBtnRetinue);
        m_kPanelAdvStar.SetActive(kBtn == m_kBtnAdvStar);
        m_kPanelWeapon.SetActive(kBtn == m_kBtnWeapon);
    }

    public void OnChangeWeapon(GameObject kGo)
    {
        Singleton<UIManager>.Instance().ShowSelectWeaponUI();
    }

    /// <summary>
    /// The troop guide's step 1 opens the retinue panel.
    /// </summary>
    public void GuideBuduiSelect(int nStep)
    {
        if (nStep == 1)
        {
            OnButtonClick(m_kBtnRetinue);
        }
    }

    void OnClose(GameObject kGo)
    {
        Singleton<UIManager>.Instance().CloseBuduiUI();
    }
}
