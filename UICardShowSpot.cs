/*
 * Shows which card is selected: SetChecked clamps the index into the sprite list, gives that
 * sprite the checked name and every other sprite the unchecked name; UICardShow calls it on a
 * timer.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 卡片显示进度
/// </summary>
public class UICardShowSpot : MonoBehaviour 
{
    public string m_strChecked = string.Empty;
    public string m_strUncheck = string.Empty;
    public List<UISprite> m_arrSprite = new List<UISprite>();

    #region public method
    /// <summary>
    /// 方法注释：设置进度
    /// </summary>
    /// <param name="nIndex"></param>
    /// <return></return>
    public void SetChecked(int nIndex)
    {
        if(m_arrSprite.Count <= 0 )
        {
            return;
        }
        // Clamping means index 7 with 3 sprites marks the last one, and an empty list changes
        // nothing.
        if(nIndex <= 0)
        {
            nIndex = 0;
        }

        if(nIndex >= m_arrSprite.Count)
        {
            nIndex = m_arrSprite.Count - 1;
        }

        //设置选中
        for(int i = 0 ; i < m_arrSprite.Count; i++)
        {
            string strTypeName = ((nIndex == i) ? m_strChecked : m_strUncheck);
            m_arrSprite[i].spriteName = strTypeName;
        }
    }
    #endregion
}
