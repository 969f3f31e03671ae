using UnityEngine;

/// <summary>
/// The portrait of one of the player's cards, by its guid.
/// </summary>
public class UIPortraitByGuid : MonoBehaviour
{
    public UIPortrait m_kUIPortrait;

    public void SetGuid(int nGuid)
    {
        SetCard(Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid));
    }

    public void SetCard(Card kCard)
    {
        m_kUIPortrait.SetCard(kCard);
        m_kUIPortrait.SetGray(false);
    }

    public void SetCard(int nCsvId)
    {
        SetCard(new Card(nCsvId, 1, 0));
    }

    public void SetGray()
    {
        m_kUIPortrait.SetGray(true);
    }
}
