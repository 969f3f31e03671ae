using UnityEngine;

/// <summary>
/// Hides its object m_fTime seconds after it becomes active, so a pooled effect can be shown again.
/// </summary>
public class HideSelfAfterTime : MonoBehaviour
{
    public float m_fTime = 2.0f;

    private float m_fPassed;

    void OnEnable()
    {
        m_fPassed = 0;
    }

    void Update()
    {
        m_fPassed += Time.deltaTime;
        if (m_fPassed >= m_fTime)
            gameObject.SetActive(false);
    }
}
