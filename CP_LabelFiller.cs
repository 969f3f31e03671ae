/*
 * Keeps a set of UILabels, taken from the children in Awake when none are assigned. It fills them
 * in order from a list of strings or sets one color on all of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class CP_LabelFiller : MonoBehaviour
{
    public UILabel[] m_kLabels;


    // Use this for initialization
    void Awake()
    {
        if (m_kLabels == null || m_kLabels.Length == 0)
            m_kLabels = gameObject.GetComponentsInChildren<UILabel>();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Fill(List<string> text)
    {
        if (m_kLabels == null || text == null)
            return;

        // The loop stops at the shorter of the two lists, so extra strings are dropped and extra
        // labels keep their old text.
        for (int  i = 0; i < text.Count && i < m_kLabels.Length; ++i)
        {
            m_kLabels[i].text = text[i];
        }
    }

    public void SetColor(Color color)
    {
        if (m_kLabels == null)
            return;

        for (int i = 0; i < m_kLabels.Length; ++i)
        {
            m_kLabels[i].color = color;
        }
    }

    public void Clear()
    {
        foreach (UILabel label in m_kLabels)
        {
            label.text = string.Empty;
        }
    }
}
