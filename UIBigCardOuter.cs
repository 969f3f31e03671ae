/*
 * Keeps a card guid and, on demand, creates one draggable player card under this object for it,
 * destroying it again on Release.
 */
using UnityEngine;

public class UIBigCardOuter : MonoBehaviour {

    public void SetGuid(int nGuid)
    {
        m_nGuid = nGuid;
    }

    public int GetGuid()
    {
        return m_nGuid;
    }

    /// <summary>
    /// Does nothing when a card already exists or the guid is invalid, so a guid set after Load
    /// takes effect only after Release.
    /// </summary>
    public void Load()
    {
        if (m_kCard != null)
        {
            return;
        }

        if (m_nGuid == SYSCardSystem.INVALID_GUID)
        {
            return;
        }

        UIPlayerCard kCard = UICardFactory.GetUIPlayerCard();
        kCard.SetCardGuid(m_nGuid, false);
        m_kCard = kCard.gameObject;
        UIManager.AddChild(gameObject, m_kCard);
        m_kCard.AddComponent<UIDragPanelContents>();
        m_kCard.SetActive(true);
    }

    public void Release()
    {
        if (m_kCard == null)
        {
            return;
        }
        Destroy(m_kCard);
        m_kCard = null;
    }

    public GameObject GetCardGo()
    {
        return m_kCard;
    }

    private int m_nGuid;

    private GameObject m_kCard;
}
