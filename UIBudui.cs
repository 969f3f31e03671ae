using UnityEngine;

/// <summary>
/// The troop screen: the troops' commander slots, one panel a button (upgrade, retinue, weapon) and
/// the advance-star screen; the chosen troop's commander is handed to the panel or screen opened.
/// The weapon panel's change button opens the weapon list. Opened from a battle's preparation it
/// returns there on close.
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
    public GameObject m_kPanelWeapon;

    public UIBuduiWarriorItem[] m_kWarriorItems = new UIBuduiWarriorItem[SYSBuduiSystem.ms_troopcount];

    EBattleType m_eBattleType = EBattleType.EBT_None;
    int m_nTroopIndex;
    GameObject m_kCurBtn;

    void Start()
    {
        UIEventListener.Get(m_kBtnUpgrade).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnRetinue).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnAdvStar).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnWeapon).onClick += OnButtonClick;
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
        for (int i = 0; i < m_kWarriorItems.Length; ++i)
        {
            m_kWarriorItems[i].SetTroopIndex(i);
            UIEventListener.Get(m_kWarriorItems[i].gameObject).onClick += OnSelectTroop;
        }
    }

    /// <summary>
    /// Runs on every show; starts on troop 0 and the upgrade panel.
    /// </summary>
    public void Init(EBattleType eBattleType)
    {
        m_eBattleType = eBattleType;
        m_nTroopIndex = 0;
        OnButtonClick(m_kBtnUpgrade);
    }

    public void OnButtonClick(GameObject kBtn)
    {
        int nGuid = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops).troops[m_nTroopIndex].commandercardguid;
        if (kBtn == m_kBtnAdvStar)
        {
            // The screen shows the card the commander advances to; it closes for none.
            Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid);
            Singleton<UIManager>.Instance().ShowAdvStarUI().GetComponent<UIBuduiShengxing>().SetParam(kCard == null ? SYSCardSystem.INVALID_GUID : Singleton<SYSCardSystem>.Instance().GetCardAdvStarCSVID(kCard.GetCsvId()));
            return;
        }
        m_kCurBtn = kBtn;
        m_kPanelUpgrade.SetActive(kBtn == m_kBtnUpgrade);
        m_kPanelRetinue.SetActive(kBtn == m_kBtnRetinue);
        m_kPanelWeapon.SetActive(kBtn == m_kBtnWeapon);
        if (kBtn == m_kBtnUpgrade)
        {
            m_kPanelUpgrade.GetComponent<UIBuduiUpgrade>().SetGuid(nGuid);
        }
        else if (kBtn == m_kBtnRetinue)
        {
            m_kPanelRetinue.GetComponent<UIBuduiSuicong>().SetGuid(nGuid);
        }
    }

    /// <summary>
    /// A commander slot chooses its troop for the open panel.
    /// </summary>
    void OnSelectTroop(GameObject kGo)
    {
        m_nTroopIndex = System.Array.IndexOf(m_kWarriorItems, kGo.GetComponent<UIBuduiWarriorItem>());
        OnButtonClick(m_kCurBtn);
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
