/*
 * Moves this object so that its y sits m_fSpace below the anchor reported by a previous
 * UIAutoLine, keeping x and z. With no previous line set, nothing moves.
 */
using UnityEngine;

public class UIAutoPosition : MonoBehaviour
{
    public UIAutoLine m_kPrevious = null;
    public float m_fSpace = 6;

    public void SetPrevious(UIAutoLine kPrevious)
    {
        m_kPrevious = kPrevious;
    }

    public void Reposition()
    {
        if (m_kPrevious == null) return;

        float fNextAnchor = m_kPrevious.GetNextAnchor();
        Vector3 kLocalPos = transform.localPosition;
        transform.localPosition = new Vector3(kLocalPos.x, fNextAnchor - m_fSpace, kLocalPos.z);
    }

}
