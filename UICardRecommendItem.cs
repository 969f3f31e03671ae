/*
 * Shows a recommended card as a portrait plus its name, or hides the item when given
 * SYSCardSystem.INVALID_GUID.
 */
using UnityEngine;

public class UICardRecommendItem : MonoBehaviour
{
    private UIPortraitById m_kItem;
    public UILabel m_kCardName;
    private int m_kCardID;

    public void SetCardID(int nId)
    {
        m_kCardID = nId;
        // The portrait is created once and reused on later calls, being reparented and rescaled
        // each time.
        if (m_kItem == null)
        {
            m_kItem = UICardFactory.GetUIPortraitById();
        }
        if (nId != SYSCardSystem.INVALID_GUID)
        {
            Card kCard = new Card(nId, 1, 0);
            m_kItem.SetCard(kCard);
            m_kItem.transform.parent = this.gameObject.transform;
            m_kItem.transform.localPosition = new Vector3(0.0f, 0.0f, -5.0f);
            m_kItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            m_kItem.gameObject.SetActive(true);

            m_kCardName.text = kCard.Name();
            this.gameObject.SetActive(true);
        }
        else
        {
            // The invalid id hides the whole item but is still recorded in m_kCardID.
            this.gameObject.SetActive(false);
        }
    }
}
