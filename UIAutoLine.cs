/*
 * Places a line object just below the bottom of a label's rendered text and reports where the next
 * stacked element should begin. UIAutoPosition reads that value to stack items.
 */
using UnityEngine;

public class UIAutoLine : MonoBehaviour
{
    public UILabel m_kText;
    public GameObject m_kLine;
    public float m_fInetrval = 5;

    public void RepositionLine()
    {
        float fAnchor = 0;
        float fTextHeight = 0;
        float fHeight = 0;

        Vector3 kLocalPos = m_kText.gameObject.transform.localPosition;
        fAnchor = kLocalPos.y;
        fTextHeight = m_kText.gameObject.transform.localScale.y;
        fHeight = fTextHeight * m_kText.relativeSize.y;

        // The line's x and z are set to 0, and its y is the label's top minus the text height
        // minus the gap.
        m_kLine.transform.localPosition = new Vector3(0, fAnchor - fHeight - m_fInetrval, 0);
    }

    public float GetNextAnchor()
    {
        Vector3 kLocalPos = gameObject.transform.localPosition;
        Vector3 kLinePos = m_kLine.transform.localPosition;
        // Adds this object's local y to the line's local y. This gives the line's height in this
        // object's parent space only when the line is a direct child.
        return kLocalPos.y + kLinePos.y;
    }
}
