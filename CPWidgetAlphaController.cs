/*
 * Copies m_fAlpha into the sibling UIWidget's alpha on every LateUpdate, so animating the field
 * drives the widget.
 */
using UnityEngine;

/// <summary>
/// 经典挂点，总是设置UIWidget alpha
/// 设计目的是纯粹为了给TweenAlpha做动画用，不然所有的元素都要
/// 拆进/退场代码里去在批量设置alpha，修改发起点后放在此即可
/// </summary>
public class CPWidgetAlphaController : MonoBehaviour
{
    public float m_fAlpha = 1;

    private void LateUpdate()
    {
        GetComponent<UIWidget>().alpha = m_fAlpha;
    }
}
