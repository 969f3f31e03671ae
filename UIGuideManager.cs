/*
 * Runs one beginner guide at a time. Show records the guide type and parent and schedules Run for
 * half a second later. Run maps the type to a prefab name, replaces any loaded guide with a new
 * instance and calls its UIGuideBase.Show, except for the weapon guide. Close fires the finish
 * event, destroys the guide, clears the state and frees unused assets. It also resets the type to
 * -1, so the same guide can be shown again.
 */
using UnityEngine;
using System;

// 新手引导

public class UIGuideManager : MonoBehaviour
{
    public delegate void FinishGuide();
    #region 界面显示隐藏
    public void Show(int eGuideType, GameObject kParent)
    {
        // 之前是否需要清除
        if (m_eGuideType == eGuideType)
        {
            return;
        }

        m_eGuideType = eGuideType;
        m_kParent = kParent;

        // Run is invoked by name after 0.5 s, so m_bRunning stays false until then.
        Invoke("Run", 0.5f);
    }

    public void Close()
    {
        if (m_kFinishGuide != null)
        {
            // Subscribers are notified before the guide object is destroyed.
            m_kFinishGuide();
        }
        UnityEngine.Object.Destroy(m_kGuide);
        m_kGuide = null;
        m_kGuideScript = null;
        m_kParent = null;
        m_bRunning = false;

        // After the guide is destroyed and its references are cleared, unused assets are unloaded
        // and a garbage collection is forced.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        m_eGuideType = -1;
    }
    #endregion

    #region Private

    private int m_eGuideType = -1;
    /// <summary>
    /// Set to true when Run starts and cleared by Close. An unknown guide type also leaves it true.
    /// </summary>
    public bool m_bRunning = false;
    private GameObject m_kParent;
    private UIGuideBase m_kGuideScript;
    private GameObject m_kGuide;
    private void Run()
    {
        string strFileName = null;
        m_bRunning = true;

        switch (m_eGuideType)
        {
            case (int)GuideType.GUIDE_TYPE_STORY:
                strFileName = "UI_GuideStory_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_TECHNOLOGY:
                strFileName = "UI_GuideTechnology_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_BUZHEN:
                strFileName = "UI_GuideBuZhen_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_RESTRAINT:
                strFileName = "UI_GuideRestraint_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_SKILL:
                strFileName = "UI_GuideSkill_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_PRODUCERES:
                strFileName = "UI_GuideResProd_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_PLUNDER:
                strFileName = "UI_GuidePlunder_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_BUZHEN2:
                strFileName = "UI_GuideBuZhen2_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_WEAPON:
                strFileName = "UI_GuideWeapon_Prefab";
                break;
            case (int)GuideType.GUIDE_TYPE_VIP:
                strFileName = "UI_GuideBudui_Prefab";
                break;
            default:
                // An unknown type only logs an error here and loads nothing, so any guide already
                // loaded stays in place.
                Debug.LogError(string.Format("The guide type is not found: {0}", m_eGuideType));
                break;
        }

        if (strFileName != null)
        {
            // 清理掉已有的
            if (m_kGuide != null)
            {
                UnityEngine.Object.Destroy(m_kGuide);
            }
            m_kGuide = null;

            m_kGuide = ResourceMgr.LoadUIResources("UI/" + strFileName);
            m_kGuideScript = m_kGuide.GetComponentInChildren<UIGuideBase>();
            // The weapon guide is loaded, but its Show is not called here.
            if (m_eGuideType != (int)GuideType.GUIDE_TYPE_WEAPON)
                m_kGuideScript.Show(m_kParent);
        }
    }
    /// <summary>
    /// Raised from Close, before the guide is destroyed.
    /// </summary>
    public event FinishGuide m_kFinishGuide;
    #endregion
}
