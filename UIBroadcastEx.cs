/*
 * Scrolls one message at a time through a clipped panel, pulling each message from the
 * m_kPopMessage delegate. While idle it polls the delegate every frame and hides the panel when
 * the result is empty; a non-empty message starts the roll. The text moves left each frame. Once
 * it has fully left the panel, it is cleared and put back at the position recorded in Start.
 */
using UnityEngine;

public class UIBroadcastEx : MonoBehaviour
{
    public delegate string PopMessage();

    public UIPanel m_kClip;

    public UILabel m_kText;

    public PopMessage m_kPopMessage;

    private string m_sRollmsg;

    private bool m_bRolling;

    private Vector3 m_vStartPos;

    private float m_fSpeed = 3f;


    void Start()
    {
        m_vStartPos = m_kText.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_bRolling)
        {
            if (isTextOutOfRange())
            {
                m_bRolling = false;
                m_sRollmsg = string.Empty;
                m_kText.text = string.Empty;
                m_kText.transform.localPosition = m_vStartPos;
            }
            else
            {
                Vector3 kCurPos = this.m_kText.transform.localPosition;
                Vector3 newPos = new Vector3(kCurPos.x - m_fSpeed * Time.deltaTime * this.m_kText.transform.localScale.x, 0, 0);
                m_kText.transform.localPosition = newPos;
            }
        }
        else
        {
            if (m_kPopMessage != null)
                m_sRollmsg = m_kPopMessage();

            if (m_sRollmsg != string.Empty)
            {
                m_bRolling = true;
                m_kText.text = m_sRollmsg;
                m_kClip.gameObject.SetActive(true);
            }
            else
            {
                m_kClip.gameObject.SetActive(false);
            }

        }
    }

    private bool isTextOutOfRange()
    {
        Vector3 kCurPos = this.m_kText.transform.localPosition;
        float fCurPosX = kCurPos.x;
        float fTextWidth = this.m_kText.relativeSize.x * this.m_kText.transform.localScale.x;
        float fPanelHalfWidth = this.m_kClip.clipRange.z / 2;
        // Same test as in UIBroadcastBackstage: true once the text's right end, x plus scaled
        // width, is left of the panel's left edge at minus half the clip width.
        if (fTextWidth + fCurPosX < -fPanelHalfWidth)
        {
            return true;
        }

        return false;
    }
}
