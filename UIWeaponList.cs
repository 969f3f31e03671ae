using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Weapon picker: lists the weapons it is given in a drag panel; OK reports the chosen weapons'
/// GUIDs through m_eventOnWeaponSelect and closes the picker.
/// </summary>
public class UIWeaponList : MonoBehaviour
{
    public UT_UIDragPanel m_kUIDragPanel;
    public UILabel m_kLabNotice;
    public GameObject m_kBtnOk;
    public GameObject m_kBtnCancel;

    public event OnListItemSelect m_eventOnWeaponSelect;

    void Start()
    {
        UIEventListener.Get(m_kBtnOk).onClick += OnBtnOK;
        UIEventListener.Get(m_kBtnCancel).onClick += OnBtnCancel;
    }

    public void SetWeaponList(List<MagicWeapon> kWeapons, string strNotice)
    {
        List<System.Object> kData = new List<System.Object>();
        foreach (MagicWeapon mg in kWeapons)
        {
            UIMagicWeapon.UIMagicWeapnonData kItem = new UIMagicWeapon.UIMagicWeapnonData();
            kItem.mg = mg;
            kItem.csvid = mg.CsvID;
            kData.Add(kItem);
        }
        m_kUIDragPanel.SetData(kData);
        m_kLabNotice.text = strNotice;
    }

    /// <summary>
    /// Guide step: the first weapon is selected.
    /// </summary>
    public void GuideSelect()
    {
        m_kUIDragPanel.ClearSelected();
        m_kUIDragPanel.SetSelected(0, true);
    }

    /// <summary>
    /// Guide step: the first weapon is taken as the choice.
    /// </summary>
    public void ClickGuideFirstWeapon()
    {
        GuideSelect();
        OnBtnOK(m_kBtnOk);
    }

    private void OnBtnOK(GameObject go)
    {
        List<int> lstGuid = new List<int>();
        foreach (object o in m_kUIDragPanel.GetSelected())
        {
            UIMagicWeapon.UIMagicWeapnonData kItem = o as UIMagicWeapon.UIMagicWeapnonData;
            if (kItem != null && kItem.mg != null)
            {
                lstGuid.Add(kItem.mg.Guid);
            }
        }
        // Nothing chosen reports nothing; the picker stays open.
        if (lstGuid.Count <= 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.PleaseSelectCardFirst);
            return;
        }
        if (m_eventOnWeaponSelect != null)
            m_eventOnWeaponSelect(lstGuid);
        CloseUI();
    }

    private void OnBtnCancel(GameObject go)
    {
        CloseUI();
    }

    private void CloseUI()
    {
        Singleton<UIManager>.Instance().CloseWeaponSelectUI();
        Object.Destroy(gameObject);
    }
}
