/*
 * Stretches a background sprite vertically so it reaches from its own y position down past the
 * bottom of a label's rendered text, plus a border.
 */
using UnityEngine;

public class UIAutoBgScale : MonoBehaviour
{
    public UISprite m_kBackground;
    public UILabel m_kAnchorText;
    public float m_fBorderWidth = 6.0f;

    public void Rescale()
    {
        if (m_kBackground == null) return;
        if (m_kAnchorText == null) return;

        float fAnchorDown;
        float fTextHeight;
        Vector3 kBgPos;
        Vector3 kBgScale;

        Vector3 kLocalPos = m_kAnchorText.gameObject.transform.localPosition;
        fAnchorDown = kLocalPos.y;
        fTextHeight = m_kAnchorText.gameObject.transform.localScale.y;

        kBgPos = m_kBackground.gameObject.transform.localPosition;
        kBgScale = m_kBackground.gameObject.transform.localScale;
        // Example: background y 0, label y -10, label scale y 20, relativeSize.y 3 and border 6
        // give a height of 0 + 10 + 60 + 6 = 76. The x scale is kept and z is set to 1.
        m_kBackground.gameObject.transform.localScale = new Vector3(kBgScale.x, kBgPos.y - fAnchorDown + fTextHeight * m_kAnchorText.relativeSize.y + m_fBorderWidth, 1.0f);
    }
}
