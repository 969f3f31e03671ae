/*
 * Destroys its GameObject whenever MessageDispatcher raises m_kOnClearUI, subscribing in Awake and
 * unsubscribing in OnDestroy.
 */
using UnityEngine;

public class UIDestroyOnClear : MonoBehaviour
{
    void Awake()
    {
        MessageDispatcher.Instance().m_kOnClearUI += OnClear;
    }

    void OnDestroy()
    {
        MessageDispatcher.Instance().m_kOnClearUI -= OnClear;
    }

    void OnClear()
    {
        Destroy(this.gameObject);
    }
}
