using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A number drawn with one digit sprite a digit ("num_0" to "num_9"), laid out left to right with
/// a gap of a share of the digit width.
/// </summary>
public class UITextureNumber : MonoBehaviour
{
    private const string DIGIT_SPRITE = "num_";

    public UISprite m_kDigitClone;

    List<UISprite> m_kDigits = new List<UISprite>();
    Color m_kColor = Color.white;

    public void SetNumber(int nNumber, float fGapPercent)
    {
        string strNumber = nNumber.ToString();
        while (m_kDigits.Count < strNumber.Length)
        {
            m_kDigits.Add(NGUITools.AddChild(gameObject, m_kDigitClone.gameObject).GetComponent<UISprite>());
        }
        float fStep = m_kDigitClone.transform.localScale.x * (1.0f + fGapPercent);
        for (int i = 0; i < m_kDigits.Count; i++)
        {
            bool bUsed = i < strNumber.Length;
            m_kDigits[i].gameObject.SetActive(bUsed);
            if (bUsed)
            {
                m_kDigits[i].spriteName = DIGIT_SPRITE + strNumber[i];
                m_kDigits[i].color = m_kColor;
                m_kDigits[i].transform.localPosition = new Vector3(i * fStep, 0, 0);
            }
        }
        m_kDigitClone.gameObject.SetActive(false);
    }

    public void SetColor(Color kColor)
    {
        m_kColor = kColor;
        foreach (UISprite kDigit in m_kDigits)
        {
            kDigit.color = kColor;
        }
    }
}
