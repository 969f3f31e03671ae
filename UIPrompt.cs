using UnityEngine;

/// <summary>
/// A notice mark on a button: shown or hidden, or showing a count.
/// </summary>
public class UIPrompt : MonoBehaviour
{
    public UILabel m_kLabelNum;

    public void SetData(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Shows the count; a count of 0 or less hides the mark.
    /// </summary>
    public void SetData(int nNum)
    {
        if (m_kLabelNum != null)
        {
            m_kLabelNum.text = nNum.ToString();
        }
        gameObject.SetActive(nNum > 0);
    }
}
