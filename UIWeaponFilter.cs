/*
 * Filter panel for magic weapons, with toggle buttons for quality and type. Each button toggles
 * one value, its list index plus one, in the matching list and swaps its sprite between
 * ButtonChoose_Tex and ButtonNot_Tex. Check-all selects every value, or clears both lists when
 * their combined count equals Max_Filter_Count. Confirm sends the quality list and then the type
 * list upwards to SetQualityFilterList and SetTypeFilterList, then hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 神兵筛选
/// </summary>
public class UIWeaponFilter : MonoBehaviour
{
    /// <summary>
    /// Combined count of selected qualities and types at which check-all clears the selection
    /// instead of selecting everything.
    /// </summary>
    private const int Max_Filter_Count = 10;

    public List<GameObject> m_kQualityFilter = new List<GameObject>();  //品质筛选
    public List<UISprite> m_kQualityFilterSprite = new List<UISprite>();//品质筛选

    public List<GameObject> m_kTypeFilter = new List<GameObject>();      //类型筛选
    public List<UISprite> m_kTypeSprite = new List<UISprite>();          //类型筛选

    public GameObject m_kConfirm;                    //确定
    public GameObject m_kCheckAll;   //全选
    public UISprite m_kCheckAllSprite;               //全选贴图

    public GameObject m_kClose;                      //关闭


    private List<int> m_kQualityList = new List<int>();
    private List<int> m_kTypeList = new List<int>();


    void Awake()
    {
        for (int i = 0; i < m_kQualityFilter.Count; i++)
        {
            // All quality buttons share one handler, which finds the clicked button's index by
            // comparing it with each object in the list.
            UIEventListener.Get(m_kQualityFilter[i]).onClick += OnCheckQuality;
            m_kQualityFilterSprite.Add(m_kQualityFilterSprite[i]);
        }
        for (int i = 0; i < m_kTypeFilter.Count; i++)
        {
            UIEventListener.Get(m_kTypeFilter[i]).onClick += OnCheckType;
            m_kTypeSprite.Add(m_kTypeSprite[i]);
        }
        
        UIEventListener.Get(m_kConfirm).onClick += OnConfirm;
        UIEventListener.Get(m_kCheckAll).onClick += OnCheckAll;
        UIEventListener.Get(m_kClose).onClick += OnClose;   //关闭
    }

    //品质品质
    void OnCheckQuality(GameObject kGo)
    {
        for (int i = 0; i < m_kQualityFilter.Count; i++)
        {
            if (kGo == m_kQualityFilter[i])
            {
                // The value is the index plus one, so the third quality button toggles quality 3.
                if (m_kQualityList.Contains(i + 1))
                {
                    m_kQualityList.Remove(i+1);
                    m_kQualityFilterSprite[i].spriteName = "ButtonNot_Tex";
                }
                else
                {
                    m_kQualityList.Add(i + 1);
                    m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex"; ;
                }
            }
        }
    }

    //勾选类型 
    void OnCheckType(GameObject kGo)
    {
        // Works like the quality handler but on the type buttons and type list.
        for (int i = 0; i < m_kTypeFilter.Count; i++)
        {
            if (kGo == m_kTypeFilter[i])
            {
                if (m_kTypeList.Contains(i + 1))
                {
                    m_kTypeList.Remove(i + 1);
                    m_kTypeSprite[i].spriteName = "ButtonNot_Tex";
                }
                else
                {
                    m_kTypeList.Add(i + 1);
                    m_kTypeSprite[i].spriteName = "ButtonChoose_Tex"; ;
                }
            }
        }
    }

    //全选
    void OnCheckAll(GameObject kGo)
    {
        // A null list counts as zero.
        int nQualityCount = m_kQualityList != null ? m_kQualityList.Count : 0;
        int nTypeCount = m_kTypeList != null ? m_kTypeList.Count : 0;
        int nCount = nQualityCount + nTypeCount;
        // For example, 2 qualities and 1 type selected give 3, so every button becomes selected. A
        // total of exactly 10 clears everything instead. Selecting adds only missing values, so
        // the lists hold no duplicates.
        if (nCount > 0 && nCount < Max_Filter_Count)
        {
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kQualityList.Contains(i + 1))
                    m_kQualityList.Add(i + 1);
            }
            for (int i = 0; i < m_kTypeFilter.Count; i++)
            {
                m_kTypeSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kTypeList.Contains(i + 1))
                    m_kTypeList.Add(i + 1);
            }
            m_kCheckAllSprite.spriteName= "ButtonChoose_Tex";  
        }
        else if (nCount == Max_Filter_Count)
        {
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonNot_Tex";
                m_kQualityList.Clear();
            }
            for (int i = 0; i < m_kTypeFilter.Count; i++)
            {
                m_kTypeSprite[i].spriteName = "ButtonNot_Tex";
                m_kTypeList.Clear();
            }
            m_kCheckAllSprite.spriteName = "ButtonNot_Tex";
        }
        else
        {
            for (int i = 0; i < m_kQualityFilter.Count; i++)
            {
                m_kQualityFilterSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kQualityList.Contains(i + 1))
                    m_kQualityList.Add(i + 1);
            }
            for (int i = 0; i < m_kTypeFilter.Count; i++)
            {
                m_kTypeSprite[i].spriteName = "ButtonChoose_Tex";
                if (!m_kTypeList.Contains(i + 1))
                    m_kTypeList.Add(i + 1);
            }
            m_kCheckAllSprite.spriteName = "ButtonChoose_Tex"; ;
        }
    }

    //关闭
    void OnClose(GameObject kGo)
    {
        gameObject.SetActive(false);
    }

    //确认
    void OnConfirm(GameObject kGo)
    {
        // Quality is sent before type; the receiver refreshes only after both have arrived.
        SendMessageUpwards("SetQualityFilterList",m_kQualityList);
        SendMessageUpwards("SetTypeFilterList",m_kTypeList);
        OnClose(gameObject);
    }

}
