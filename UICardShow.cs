/*
 * Drives a horizontally scrolled strip of cards. CenterToIndex clamps the index, turns off
 * UICenterOnChild and the drag collider, and springs the panel so the chosen card sits at the view
 * center. onCenterFinish then turns both back on and clears the callback. Update checks which card
 * is nearest the center every 0.3 seconds and marks it on the spot indicator.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 卡牌显示
/// </summary>
public class UICardShow : MonoBehaviour
{
    public SpringPanel m_kSpringPanel = null;
    public UIGrid m_kGrid = null;
    public List<GameObject> m_arrCard = new List<GameObject>();

    public UICardShowSpot m_kCardShowSpot = null;

    public BoxCollider m_kDragContent = null;

    

    #region public method
    /// <summary>
    /// 方法注释：居中到指定卡牌
    /// </summary>
    /// <param name="nIndex"></param>
    /// <return></return>
    public void CenterToIndex(int nIndex)
    {
        if(m_arrCard.Count <= 0)
        {
            return;
        }
   
        // Out-of-range indexes snap to the ends: -2 becomes 0, and 10 with 5 cards becomes 4.
        if(nIndex <= 0)
        {
            nIndex = 0;
        }
        if(nIndex >= m_arrCard.Count)
        {
            nIndex = m_arrCard.Count - 1;
        }
        
        float fX = m_arrCard[nIndex].transform.localPosition.x;        

        // Centering and dragging stay off during the spring so they cannot move the panel
        // elsewhere until onCenterFinish restores them.
        setCenterOnChildActive(false);
        m_kDragContent.enabled = false;

        //动画
        m_kSpringPanel.target.x = -fX;
        m_kSpringPanel.enabled = true;
        m_kSpringPanel.onFinished = onCenterFinish;                     
    }

    /// <summary>
    /// 方法注释：启用centeronchild
    /// </summary>
    /// <param name="bActive"></param>
    /// <return></return>
    private void setCenterOnChildActive(bool bActive)
    {
        m_kGrid.GetComponent<UICenterOnChild>().enabled = bActive;
    }

    /// <summary>
    /// 方法注释：结束移动
    /// </summary>
    /// <return></return>
    private void onCenterFinish()
    {
        m_kDragContent.enabled = true;
        setCenterOnChildActive(true);

        // Cleared so later springs, such as those started by UICenterOnChild, do not call this
        // method again.
        m_kSpringPanel.onFinished = null;
    }
    #endregion
    
    #region monobehavior
    private float m_fTimeTick = 0.0f;
    void Update()
    {
        if(m_kCardShowSpot == null)
        {
            return;
        }

        // Time accumulates across frames and resets after each check, so the indicator updates
        // about every 0.3 seconds rather than every frame.
        m_fTimeTick += Time.deltaTime;
        if(m_fTimeTick >= 0.3f)
        {
            m_kCardShowSpot.SetChecked(GetCurrentIndex());
            m_fTimeTick = 0.0f;
        }
    }

    /// <summary>
    /// 获取当前显示的人index
    /// </summary>
    public int GetCurrentIndex()
    {        
        Vector3 kLocalPos = m_kSpringPanel.transform.localPosition;

        //显示区域中心点
        float fCenterX = -kLocalPos.x;

        //所有元素中离这个点最近的值
        int minIndex = 0;
        // Starts above any expected distance; the strict comparison keeps the first card on a tie,
        // and an empty list returns 0.
        float minValue = 100000.0f;

        for(int i = 0; i < m_arrCard.Count; i++)
        {
            float fValue = Mathf.Abs(m_arrCard[i].transform.localPosition.x - fCenterX);
            if( fValue  < minValue)
            {
                minValue = fValue;
                minIndex = i;
            }
        }
        return minIndex;           
    }
    #endregion
}
