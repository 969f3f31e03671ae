using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hands out the name bars shown over the city's players, reusing released ones. It lives on the
/// city's name bar root, which holds the bar to clone; Instance is null outside the city.
/// </summary>
public class UIPlayerNameBarMgr : MonoBehaviour
{
    public static UIPlayerNameBarMgr Instance = null;

    public UIPlayerNameBarItem m_kCloneItem;

    List<UIPlayerNameBarItem> m_kBars = new List<UIPlayerNameBarItem>();

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// A released bar if there is one, else a new copy of the clone bar.
    /// </summary>
    public UIPlayerNameBarItem GetFreeNameBar()
    {
        foreach (UIPlayerNameBarItem kBar in m_kBars)
        {
            if (!kBar.m_bInUse)
            {
                return kBar;
            }
        }
        if (m_kCloneItem == null)
        {
            return null;
        }
        GameObject kObj = NGUITools.AddChild(gameObject, m_kCloneItem.gameObject);
        UIPlayerNameBarItem kItem = kObj.GetComponent<UIPlayerNameBarItem>();
        m_kBars.Add(kItem);
        return kItem;
    }

    public void Release(UIPlayerNameBarItem kItem)
    {
        kItem.m_bInUse = false;
        kItem.m_kTrans = null;
        kItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides or shows again every bar in use; hidden while a full screen is open.
    /// </summary>
    public void ShowAll(bool bShow)
    {
        foreach (UIPlayerNameBarItem kBar in m_kBars)
        {
            kBar.gameObject.SetActive(bShow && kBar.m_bInUse);
        }
    }
}
