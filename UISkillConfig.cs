using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The skill priority panel of the formation screen: one button a troop, each click moving that
/// troop's skill priority on by one (0, no priority, after the highest). It starts from the troops'
/// saved priorities; save keeps the shown ones, reset goes back to the saved ones.
/// </summary>
public class UISkillConfig : MonoBehaviour
{
    private const int TROOP_COUNT = 5;

    public GameObject[] m_kBtnPriority = new GameObject[TROOP_COUNT];
    public UILabel[] m_kLabPriority = new UILabel[TROOP_COUNT];
    public GameObject m_kBtnSave;
    public GameObject m_kBtnReset;

    GameObject m_kParent;
    List<int> m_kSaved = new List<int>();
    List<int> m_kFlags = new List<int>();

    void Start()
    {
        for (int i = 0; i < m_kBtnPriority.Length; i++)
        {
            UIEventListener.Get(m_kBtnPriority[i]).onClick += OnPriorityClick;
        }
    }

    /// <summary>
    /// Binds the panel to its formation screen and reads the troops' priorities.
    /// </summary>
    public void SetParent(GameObject kParent)
    {
        m_kParent = kParent;
        m_kSaved = SYSBuduiSystem.GetTroopPriority();
        Reset();
    }

    public bool IsOpen()
    {
        return gameObject.activeSelf;
    }

    public void close()
    {
        gameObject.SetActive(false);
    }

    public bool IsChanged()
    {
        for (int i = 0; i < m_kFlags.Count; i++)
        {
            if (m_kFlags[i] != m_kSaved[i])
            {
                return true;
            }
        }
        return false;
    }

    public void SaveConfig()
    {
        m_kSaved = new List<int>(m_kFlags);
    }

    public List<int> ConfigFlags()
    {
        return new List<int>(m_kFlags);
    }

    public void Reset()
    {
        m_kFlags = new List<int>(m_kSaved);
        refresh();
    }

    void OnPriorityClick(GameObject kGo)
    {
        int nIndex = System.Array.IndexOf(m_kBtnPriority, kGo);
        if (nIndex < 0 || nIndex >= m_kFlags.Count)
        {
            return;
        }
        m_kFlags[nIndex] = (m_kFlags[nIndex] + 1) % (TROOP_COUNT + 1);
        refresh();
    }

    void refresh()
    {
        for (int i = 0; i < m_kLabPriority.Length && i < m_kFlags.Count; i++)
        {
            m_kLabPriority[i].text = m_kFlags[i] == 0 ? string.Empty : m_kFlags[i].ToString();
        }
    }
}
