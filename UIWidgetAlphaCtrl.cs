/*
 * Each frame after updates, sets the alpha of every UIWidget found beneath this object at Start to
 * m_fAlpha.
 */
using UnityEngine;

public class UIWidgetAlphaCtrl : MonoBehaviour
{
    public float m_fAlpha = 1f;
    private UIWidget[] m_arrWidgets;
    private void Start()
    {
        m_arrWidgets = GetComponentsInChildren<UIWidget>();        
    }
    private void LateUpdate()
    {
        foreach (UIWidget item in m_arrWidgets)
        {
            item.alpha = m_fAlpha;
        }
    }
}
