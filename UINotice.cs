using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The top notice bar: notices queue up and each shows for SHOW_TIME seconds in turn. The bar
/// hides when the queue is empty.
/// </summary>
public class UINotice : MonoBehaviour
{
    private const float SHOW_TIME = 5.0f;

    public UILabel m_kLabelNotice;

    Queue<string> m_kNotices = new Queue<string>();
    float m_fShowTime = 0;

    public void AddTopNotice(string strContent)
    {
        m_kNotices.Enqueue(strContent);
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        if (m_fShowTime <= 0)
        {
            showNext();
        }
    }

    void Update()
    {
        if (m_fShowTime <= 0)
        {
            return;
        }
        m_fShowTime -= Time.deltaTime;
        if (m_fShowTime <= 0)
        {
            showNext();
        }
    }

    void showNext()
    {
        if (m_kNotices.Count == 0)
        {
            m_fShowTime = 0;
            gameObject.SetActive(false);
            return;
        }
        m_kLabelNotice.text = m_kNotices.Dequeue();
        m_fShowTime = SHOW_TIME;
    }
}
