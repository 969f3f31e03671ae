/*
 * Lets the player pick card filters in four groups (quality, military type, advance, common) by
 * toggling buttons. The chosen values are kept in one private list per group, and each button's
 * sprite switches between the chosen and not-chosen textures. Each group handler finds the clicked
 * button by its position in the inspector list, and that position becomes the stored value. A
 * check-all button selects or clears every group, depending on how many values are chosen. Confirm
 * passes the lists either to a Lua callback or up the hierarchy by SendMessageUpwards, then hides
 * the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

public class UICardFilter : MonoBehaviour
{
    /// <summary>
    /// OnCheckAll compares this with the summed size of the four selection lists. A total equal to
    /// it counts as everything selected, and the next check-all press then clears every list.
    /// </summary>
    private const int  Max_Filter_Count = 14;

    public GameObject m_kConfirm;
    public GameObject m_kCheckAll;
    public UISprite m_kCheckAllSprite;
    public GameObject m_kClose;
    /// <summary>
    /// Each button list runs parallel to the sprite list below it: button i's state is drawn on
    /// sprite i, so both lists must hold the same number of entries in the same order.
    /// </summary>
    public List<GameObject> m_kQualityFilter = new List<GameObject>();
    public List<UISprite> m_kQualityFilterSprite = new List<UISprite>();
    public List<GameObject> m_kMiliTypeFilter = new List<GameObject>();
    public List<UISprite> m_kMiliTypeSprite = new List<UISprite>();
    public List<GameObject> m_kAdvFilter = new List<GameObject>();
    public List<UISprite> m_kAdvSprite = new List<UISprite>();
    public List<GameObject> m_kCommonFilter = new List<GameObject>();
    public List<UISprite> m_kCommonSprite = new List<UISprite>();

    //用来记录品质、武将类型、进阶期限、基础属性过滤条件的选中情况
    private List<int> m_kQualityList = new List<int>();
    private List<int> m_kMiliTypeList = new List<int>();
    private List<int> m_kAdvList = new List<int>();
    private List<int> m_kCommonList = new List<int>();

    /// <summary>
    /// OnConfirm reports to Lua only when both of these fields are set; if either one is null it
    /// falls back to sending messages up the hierarchy.
    /// </summary>
    public LuaTable m_listenerLuaTable;
    public LuaFunction m_listenerLuaFunction;

    /// <summary>
    /// Every button in a group shares one handler, which later finds the clicked button by scanning
    /// that group's list. Confirm, check-all and close each get their own handler.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < m_kQualityFilter.Count; i++)
        {
            UIEventListener.Get(m_kQualityFilter[i]).onClick += OnCheckQuality;
        }

        for (int i = 0; i < m_kMiliTypeFilter.Count; i++)
        {
            UIEventListener.Get(m_kMiliTypeFilter[i]).onClick += OnCheckMiliTypeType;
        }

        for (int i = 0; i < m_kAdvFilter.Count; i++)
        {
            UIEventListener.Get(m_kAdvFilter[i]).onClick += OnCheckAdvLevel;
        }

        for (int i = 0; i < m_kCommonFilter.Count; i++)
        {
            UIEventListener.Get(m_kCommonFilter[i]).onClick += OnCheckCommonLevel;
        }

        UIEventListener.Get(m_kConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kCheckAll).onClick += OnCheckAll;
        UIEventListener.Get(m_kClose).onClick += OnClose;
    }

    void OnCheckQuality(GameObject kGo)
    {
        // The loop does not stop at the first match, so the clicked object is compared with every
        // entry in the list.
        for (int i = 0; i < m_kQualityFilter.Count; i++ )
        {
            if(kGo == m_kQualityFilter[i])
            {
                // Quality values are 1-based: clicking the third quality button (i = 2) adds or
                // removes 3. Deselecting a button also turns the check-all sprite off. Selecting
                // leaves check-all unchanged, even when it completes the set.
                if (m_kQualityList.Contains(i + 1))
                {
                    m_kQualityList.Remove(i + 1);
                    m_kQualityFilterSprite[i].spriteName = "ButtonNot_Tex";
                    SetCheckAll(false);
                }
                else
                {
                    m_kQualityList.Add(i + 1);
                    m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex";
                }
            }
        }
    }

    void OnCheckMiliTypeType(GameObject kGo)
    {
        for(int i = 0; i < m_kMiliTypeFilter.Count; i++)
        {
            if(kGo == m_kMiliTypeFilter[i])
            {
                // Military type values are the zero-based button index, so the third button
                // toggles 2 in m_kMiliTypeList.
                if (m_kMiliTypeList.Contains(i))
                {
                     m_kMiliTypeList.Remove(i);
                     m_kMiliTypeSprite[i].spriteName = "ButtonNot_Tex";
                    SetCheckAll(false);
                }
                else
                {
                     m_kMiliTypeList.Add(i);
                     m_kMiliTypeSprite[i].spriteName = "ButtonChoose_Tex";
                }
            }
        }
    }

    void OnCheckAdvLevel(GameObject kGo)
    {
        for (int i = 0; i < m_kAdvFilter.Count; i++)
        {
            if (kGo == m_kAdvFilter[i])
            {
                // Same toggle as the other groups, keyed by the zero-based index into m_kAdvList.
                if (m_kAdvList.Contains(i))
                {
                    m_kAdvList.Remove(i);
                    m_kAdvSprite[i].spriteName = "ButtonNot_Tex";
                    SetCheckAll(false);
                }
                else
                {
                    m_kAdvList.Add(i);
                    m_kAdvSprite[i].spriteName = "ButtonChoose_Tex";
                }
            }
        }
    }

    void OnCheckCommonLevel(GameObject kGo)
    {
        for (int i = 0; i < m_kCommonFilter.Count; i++)
        {
            if (kGo == m_kCommonFilter[i])
            {
                // Common filter toggles also use the zero-based index, and deselecting any single
                // entry clears the check-all mark.
                if (m_kCommonList.Contains(i))
                {
                    m_kCommonList.Remove(i);
                    m_kCommonSprite[i].spriteName = "ButtonNot_Tex";
                    SetCheckAll(false);
                }
                else
                {
                    m_kCommonList.Add(i);
                    m_kCommonSprite[i].spriteName = "ButtonChoose_Tex";
                }
            }
        }
    }

    /// <summary>
    /// Only changes the check-all sprite; it does not touch any selection list.
    /// </summary>
    void SetCheckAll(bool bAll)
    {
        if(bAll)
        {
            m_kCheckAllSprite.spriteName = "ButtonChoose_Tex";
        }
        else
        {
            m_kCheckAllSprite.spriteName = "ButtonNot_Tex";
        }
    }

    /// <summary>
    /// Works as a toggle decided by the total number of selected values across all four groups.
    /// With 3 selected, the partial branch fills every list and marks check-all. Pressing again
    /// clears everything only if the new total is exactly Max_Filter_Count. Otherwise the total
    /// falls into the last branch and everything is selected again.
    /// </summary>
    void OnCheckAll(GameObject kGo)
    {
        // A null list counts as zero here; the field initializers create all four lists.
        int nQCount = m_kQualityList != null ? m_kQualityList.Count : 0;
        int nMCount = m_kMiliTypeList != null ? m_kMiliTypeList.Count : 0;
        int nACount = m_kAdvList != null ? m_kAdvList.Count : 0;
        int nCCount = m_kCommonList != null ? m_kCommonList.Count : 0;

        //部分选中（total大于0且小于14）
        int nTotal = nQCount + nMCount + nACount + nCCount;
        if (nTotal > 0 && nTotal < Max_Filter_Count)
        {
            // A value is added only when it is missing, so repeated select-all never leaves
            // duplicates. Quality again stores i + 1.
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kQualityList.Contains(1 + i))
                {
                    m_kQualityList.Add(1 + i);
                }
            }

            for (int i = 0; i < m_kMiliTypeFilter.Count; i++)
            {
                m_kMiliTypeSprite[i].spriteName = "ButtonChoose_Tex";
                if(!m_kMiliTypeList.Contains(i))
                {
                     m_kMiliTypeList.Add(i);
                }
            }

            for (int i = 0; i < m_kAdvFilter.Count; i++)
            {
                m_kAdvSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kAdvList.Contains(i))
                {
                    m_kAdvList.Add(i);
                }
            }

            for (int i = 0; i < m_kCommonFilter.Count; i++)
            {
                m_kCommonSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kCommonList.Contains(i))
                {
                    m_kCommonList.Add(i);
                }
            }
            SetCheckAll(true);
        }
        //全部选中
        else if(nTotal == Max_Filter_Count)
        {
            // Resets every sprite to unselected and empties each list, so the next press starts
            // from a total of zero.
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonNot_Tex";
                m_kQualityList.Clear();
            }

            for (int i = 0; i < m_kMiliTypeFilter.Count; i++)
            {
                m_kMiliTypeSprite[i].spriteName = "ButtonNot_Tex";
                m_kMiliTypeList.Clear();
            }

            for (int i = 0; i < m_kAdvFilter.Count; i++)
            {
                m_kAdvSprite[i].spriteName = "ButtonNot_Tex";
                m_kAdvList.Clear();
            }

            for (int i = 0; i < m_kCommonFilter.Count; i++)
            {
                m_kCommonSprite[i].spriteName = "ButtonNot_Tex";
                m_kCommonList.Clear();
            }
            SetCheckAll(false);
        }
        //都不满足（为0或大于14，比如新加个类型）
        else
        {
            // Covers a total of zero as well as a total above Max_Filter_Count; both select every
            // button, as in the partial case.
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kQualityList.Contains(1 + i))
                {
                    m_kQualityList.Add(1 + i);
                }
            }

            for (int i = 0; i < m_kMiliTypeFilter.Count; i++)
            {
                m_kMiliTypeSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kMiliTypeList.Contains(i))
                {
                    m_kMiliTypeList.Add(i);
                }
            }

            for (int i = 0; i < m_kAdvFilter.Count; i++)
            {
                m_kAdvSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kAdvList.Contains(i))
                {
                    m_kAdvList.Add(i);
                }
            }

            for (int i = 0; i < m_kCommonFilter.Count; i++)
            {
                m_kCommonSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kCommonList.Contains(i))
                {
                    m_kCommonList.Add(i);
                }
            }
            SetCheckAll(true);
        }
    }

    void OnClose(GameObject kGo)
    {
        // Only deactivates the panel. The selection lists and sprites are kept, so reopening shows
        // the previous choices.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reports the current selections, then hides the panel. The Lua callback receives the table as
    /// its first argument, followed by the quality, military type and advance lists. The fallback
    /// sends each of the four lists to a matching method on this object or its ancestors.
    /// </summary>
    void OnConfirm(GameObject kGo)
    {
        if (m_listenerLuaTable != null && m_listenerLuaFunction != null)
        {
            m_listenerLuaFunction.Call(m_listenerLuaTable, m_kQualityList, m_kMiliTypeList, m_kAdvList);
        }
        else
        {    
            SendMessageUpwards("SetQualityFilterList", m_kQualityList);

            SendMessageUpwards("SetMiliTypeFilterList", m_kMiliTypeList);
            
            SendMessageUpwards("SetAdvLevelFilterList", m_kAdvList);

            SendMessageUpwards("SetCommonFilterList", m_kCommonList);
        }
        
        OnClose(this.gameObject);
    }
}
