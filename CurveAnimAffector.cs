using UnityEngine;

/// <summary>
/// Flies its object along an arc from m_start to m_dst while enabled, and calls m_kOnArrived on
/// arrival; then starts over from m_start.
/// </summary>
public class CurveAnimAffector : MonoBehaviour
{
    public Vector3 m_start;
    public Vector3 m_dst;
    public float m_fFlyTime = 1.0f;
    public float m_fHeight = 5.0f;
    public System.Action m_kOnArrived;

    private float m_fPassed;

    void OnEnable()
    {
        m_fPassed = 0;
    }

    void Update()
    {
        m_fPassed += Time.deltaTime;
        float t = Mathf.Clamp01(m_fPassed / m_fFlyTime);
        Vector3 kPos = Vector3.Lerp(m_start, m_dst, t);
        kPos.y += m_fHeight * 4 * t * (1 - t);
        transform.position = kPos;
        if (t >= 1)
        {
            m_fPassed = 0;
            if (m_kOnArrived != null)
                m_kOnArrived();
        }
    }
}
