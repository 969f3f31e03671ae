using UnityEngine;

/// <summary>
/// The portrait of a card from the card table, by its table id.
/// </summary>
public class UIPortraitById : MonoBehaviour
{
    public UIPortrait m_kUIPortrait;

    public void SetId(int nCsvId)
    {
        SetCard(new Card(nCsvId, 1, 0));
    }

    public void SetCard(Card kCard)
    {
        m_kUIPortrait.SetCard(kCard);
    }

    public void SetDefaultCard(int nQuality)
    {
        m_kUIPortrait.SetDefaultCard(nQuality);
    }
}
