using UnityEngine;

/// <summary>
/// The small card view of a card from the card table, by table id, level and advanced level.
/// </summary>
public class UISmallCardById : MonoBehaviour
{
    public UIPortrait m_kUIPortrait;
    public UILabel m_kLabelLevel;

    public void SetCardId(int nCsvId, int nLevel, int nAdvLevel)
    {
        m_kUIPortrait.SetCard(new Card(nCsvId, nLevel, nAdvLevel));
        m_kLabelLevel.text = nLevel.ToString();
    }
}
