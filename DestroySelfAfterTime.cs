using UnityEngine;

/// <summary>
/// Destroys its object m_fTime seconds after it becomes active; m_kLeftWork is called just before.
/// </summary>
public class DestroySelfAfterTime : MonoBehaviour
{
    public float m_fTime = 2.0f;
    public event System.Action m_kLeftWork;

    private float m_fPassed;

    void OnEnable()
    {
        m_fPassed = 0;
    }

    void Update()
    {
        m_fPassed += Time.deltaTime;
        if (m_fPassed < m_fTime)
            return;
        if (m_kLeftWork != null)
            m_kLeftWork();
        m_kLeftWork = null;
        Destroy(gameObject);
    }
}
