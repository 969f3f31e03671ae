using UnityEngine;

/// <summary>
/// Base of the items of a drag panel (UT_UIDragPanel): the panel gives each item its data and its
/// selection, and the item redraws itself in RefreshData and OnDragSelect.
/// </summary>
public class UIDragBaseItem : MonoBehaviour
{
    object m_kData;
    bool m_bSelected = false;

    /// <summary>
    /// Setting the data redraws the item.
    /// </summary>
    public object Data
    {
        get { return m_kData; }
        set
        {
            m_kData = value;
            RefreshData();
        }
    }

    public bool IsSelected
    {
        get { return m_bSelected; }
    }

    public void Select(bool bSelected)
    {
        m_bSelected = bSelected;
        OnDragSelect(bSelected);
    }

    protected virtual void RefreshData()
    {
    }

    protected virtual void OnDragSelect(bool bSelected)
    {
    }
}
