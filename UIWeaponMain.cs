/*
 * Runs the full-screen weapon list: it binds its buttons in Awake, builds the title bar and a
 * weapon detail tip in InitUI, and fills a scrolling drag panel from the weapons held by
 * SYSMagicWeapon. RefreshUI is the central rebuild: it copies the weapon collection, sorts it (or
 * filters, sorts and reverses it when filter lists are set), shows the count and selects the first
 * entry. SetQualityFilterList and SetTypeFilterList only store lists and raise flags; Update
 * applies them once both flags are up, to either the list view or the decompose panel, whichever
 * is showing. The house panel and the decompose panel are shown one at a time, and OnTitleReturn
 * steps back from decompose to the list before it closes the screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("UI_LOGIC/UIWeaponMain")]
public class UIWeaponMain : MonoBehaviour
{    
	/// <summary>
	/// Handlers are added here once per component lifetime; InitUI then creates the detail tip that
	/// OnDragItemSelect and OnWeaponOperation depend on.
	/// </summary>
	void Awake () 
    {
        UIEventListener.Get(m_kBtnSelect).onClick += OnShowSelectList;
        UIEventListener.Get(m_kBtnDecompose).onClick += OnShowDecomposePanel;
        UIEventListener.Get(m_kBtnOperation).onClick += OnWeaponOperation;

        InitUI();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Filters are applied only when both setters have been called since the last apply; a
        // single setter call leaves its flag pending until the other one arrives.
        if(fQualityFlag && fTypeFlag)
        {
            // The same lists go to whichever view is visible; if neither panel is active, the
            // flags are still cleared and the change is dropped.
            if(m_kHousePanel.activeSelf)
                RefreshUI();
            else if(m_kDecomposePanel.gameObject.activeSelf)
                m_kDecomposePanel.SetFilter(m_kQualityList, m_kTypeList);

            // Clearing both flags makes each pair of setter calls trigger exactly one apply.
            fQualityFlag = false;
            fTypeFlag = false;
        }	
	}

    private void OnShowSelectList(GameObject kGo)
    {
        m_kPanelSelect.SetActive(true);
    }

    private void InitUI()
    {
   		// The shared title object is reparented under this screen's anchor and pinned at a fixed
   		// local position.
   		kTitle = UIManager.GetTitleUI();
		UIManager.AddChild(m_kAnchor, kTitle);
        kTitle.transform.localPosition = new Vector3(0,285.2761f, -11);

        // The detail tip is parented under the house panel, so it hides and shows along with the
        // list view; it starts inactive.
        GameObject go = Singleton<UIManager>.Instance().ShowWeaponTip();
        go.transform.parent = m_kHousePanel.transform;
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localPosition = new Vector3(725, 1, -2);
        m_kWeaponDetail = go.GetComponent<UIWeaponSelectDetail>();
        go.SetActive(false);

        RefreshUI();
    }
    /// <summary>
    /// While decompose is open, this returns to the list with title type 0 and rebuilds it;
    /// otherwise it closes the whole weapon screen.
    /// </summary>
    private void OnTitleReturn()
    {
        if (m_kDecomposePanel.gameObject.activeSelf)
        {            
            m_kDecomposePanel.gameObject.SetActive(false);
            kTitle.GetComponent<UITitle>().SetTitleType(0);
            RefreshUI();
        }
        else
            Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Weapon);
    }
    //////////////////////////////////////////////////////////////////////////
    public void SetQualityFilterList(List<int> kQualityList)
    {
        m_kQualityList = kQualityList;
        fQualityFlag = true;
    }
    public void SetTypeFilterList(List<int> kTypeList)
    {
        m_kTypeList = kTypeList;
        fTypeFlag = true;
    }
    private void OnEnable()
    {
        RefreshUI();        
    }
    private void RefreshUI()
    {
        // Re-shows the list panel, because OnShowDecomposePanel hides it.
        if(!m_kHousePanel.activeSelf)
            m_kHousePanel.SetActive(true);

        List<MagicWeapon> kList = new List<MagicWeapon>();
        // The values are copied into a new local list, so the sort, filter and Reverse calls below
        // work on that copy.
        kList.AddRange(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);

        // With no weapons at all, the screen closes itself instead of showing an empty list.
        if (kList.Count == 0)
        {
            Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Weapon);
            return;
        }
        // With no filters, the list is sorted with the flag false; with any filter, it is
        // filtered, sorted with true and then reversed.
        if (m_kQualityList.Count == 0 && m_kTypeList.Count == 0)
        {
            MagicWeaponSort sortobj = new MagicWeaponSort();
            sortobj.Sort(kList, false);
        }
        else
        {
            MagicWeaponFilterController kController = new MagicWeaponFilterController();
            if (m_kQualityList.Count != 0)
            {
                // The filter constructors take int arrays, so each list is copied; quality list
                // {3, 4} becomes array [3, 4].
                int count = m_kQualityList.Count;
                int[] array = new int[count];
                for (int i = 0; i < m_kQualityList.Count; i++)
                {
                    array[i] = m_kQualityList[i];
                }
                kController.AddFilter(new MagicWeaponQualityFilter(array), true);
            }
            if (m_kTypeList.Count != 0)
            {
                int count = m_kTypeList.Count;
                int[] array = new int[count];
                for (int i = 0; i < m_kTypeList.Count; i++)
                {
                    array[i] = m_kTypeList[i];
                }
                kController.AddFilter(new MagicWeaponTypeFilter(array), true);
            }
            // Run receives the same list that is then sorted, counted and handed to the drag
            // panel.
            kController.Run(kList);

            MagicWeaponSort sortobj = new MagicWeaponSort();
            sortobj.Sort(kList, true);
            kList.Reverse();
        }

        // Shows the displayed count against a fixed 100; 37 shown weapons gives "37 / 100".
        m_kWeaponCount.text = kList.Count + " / " + 100;

        // When the list is empty after filtering, the drag panel is not given new data and no item
        // is selected.
        if (kList.Count > 0)
        {
            List<object> kDataList = new List<object>();
            foreach (MagicWeapon mg in kList)
            {
                // Each weapon is wrapped with its csv id so the drag panel's cloned items can bind
                // to it.
                UIMagicWeapon.UIMagicWeapnonData data = new UIMagicWeapon.UIMagicWeapnonData();
                data.mg = mg;
                data.csvid = mg.CsvID;
                kDataList.Add(data);
            }

            // The clone template is set before SetData, and index 0 is selected after it, so the
            // first weapon's details show after each rebuild.
            m_kUIDragPanel.m_kCloneItem = SYSMagicWeapon.GetUIWeapon();
            m_kUIDragPanel.SetData(kDataList);
            m_kUIDragPanel.SetSelected(0, true);
        }
    }
    /// <summary>
    /// Expects an object array of {item data, action as boxed int}; a null, non-array or short
    /// payload is ignored, and only Select with valid data updates the detail tip.
    /// </summary>
    private void OnDragItemSelect(System.Object o)
    {
        object[] param = o as object[];
        if (param == null || param.Length < 2)
            return;

        UIMagicWeapon.UIMagicWeapnonData data = param[0] as UIMagicWeapon.UIMagicWeapnonData;
        SelectAction action = (SelectAction)(int)param[1];

        if (action == SelectAction.Select && data != null)
        {
            m_kWeaponDetail.SetData(data.mg, false);
        }
    }
    /// <summary>
    /// Swaps the list for the decompose panel and sets title type 2; OnTitleReturn reverses this.
    /// </summary>
    private void OnShowDecomposePanel(GameObject kGo)
    {
        m_kDecomposePanel.gameObject.SetActive(true);
        m_kHousePanel.gameObject.SetActive(false);
        kTitle.GetComponent<UITitle>().SetTitleType(2);
    }
    /// <summary>
    /// With no weapons it shows a notice; otherwise it opens the operation screen for the weapon in
    /// the detail tip, but only while that tip is visible.
    /// </summary>
    private void OnWeaponOperation(GameObject kGo)
    {
        List<MagicWeapon> kList = new List<MagicWeapon>();
        kList.AddRange(Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Values);
        if (kList.Count == 0)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Weapon_NoWeapon);
            return;
        } 
        if (m_kWeaponDetail.gameObject.activeSelf)
        {
            GameObject go = Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_Weapon_Operation);
            UIWeaponOperation script = go.GetComponent<UIWeaponOperation>();
            script.SetWeapon(m_kWeaponDetail.GetSelectedWeapon());
        } 
    }
    

    #region InspectorEdit
    public GameObject m_kAnchor;
    public UILabel m_kWeaponCount;
    public GameObject m_kBtnSelect;
    public GameObject m_kPanelSelect;
    public GameObject m_kBtnDecompose;
    public GameObject m_kBtnOperation;
    public UIWeaponDecompose m_kDecomposePanel;
    public GameObject m_kHousePanel;
    #endregion

    /// <summary>
    /// Created in InitUI; Awake must run before any handler that uses it.
    /// </summary>
    private UIWeaponSelectDetail m_kWeaponDetail;

    private GameObject kTitle;
    /// <summary>
    /// Empty lists mean "no filter" in RefreshUI.
    /// </summary>
    private List<int> m_kQualityList = new List<int>();
    private List<int> m_kTypeList = new List<int>();

    private bool fQualityFlag = false;
    private bool fTypeFlag = false;
    private List<UIMagicWeapon> m_kWeaponItemList = new List<UIMagicWeapon>();

    public UT_UIDragPanel m_kUIDragPanel;
}
