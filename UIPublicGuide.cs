using UnityEngine;

/// <summary>
/// A guide shown over a screen, one page a guide type; a click closes it.
/// </summary>
public class UIPublicGuide : MonoBehaviour
{
    public GameObject[] m_kPages;
    public GameObject m_kBtnClose;

    void Start()
    {
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void Init(GUIDE_TYPE eType)
    {
        for (int i = 0; i < m_kPages.Length; i++)
        {
            m_kPages[i].SetActive(i == (int)eType);
        }
        gameObject.SetActive(true);
    }

    void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
