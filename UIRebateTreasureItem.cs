/*
 * Draws a treasure box from a status and flags set by callers, redrawing every frame in Update.
 * Unlike UIRebateTreasureBoxItem, it controls its arrow through a last-one flag and has no click
 * handling or box index.
 */
using UnityEngine;

public class UIRebateTreasureItem : MonoBehaviour 
{
    public enum STATUS
    {
        UNQUALIFIED,
        QUALIFIED,
        RECEIVED,
    }

    public UILabel   m_kLabelName;

    public GameObject m_kBoxFX;
    public UITexture m_kTexArrows;
    public UITexture m_kTexBox;
    public UITexture m_kTexBoxSelected;
    public UITexture m_kTexReceived;


    bool        m_bSelected;
    bool        m_bIsLastOne;
    STATUS      m_status;

    void Start()
    {
        m_bSelected = false;
        m_bIsLastOne = false;
        // Start resets all state, so any values set before Start runs are overwritten.
        m_status = STATUS.UNQUALIFIED;
    }

    void Update()
    {
        m_kTexBoxSelected.gameObject.SetActive(m_bSelected);
        // The arrow is hidden only on the box flagged as the last one.
        m_kTexArrows.gameObject.SetActive(!m_bIsLastOne);

        // The same three visual states: plain box, effect when qualified, and plain box with the
        // received mark.
        switch (m_status)
        {
            case STATUS.UNQUALIFIED:
                m_kTexBox.gameObject.SetActive(true);
                m_kBoxFX.gameObject.SetActive(false);
                m_kTexReceived.gameObject.SetActive(false);
                break;
            case STATUS.QUALIFIED:
                m_kTexBox.gameObject.SetActive(false);
                m_kBoxFX.gameObject.SetActive(true);
                m_kTexReceived.gameObject.SetActive(false);
                break;
            case STATUS.RECEIVED:
                m_kTexBox.gameObject.SetActive(true);
                m_kBoxFX.gameObject.SetActive(false);
                m_kTexReceived.gameObject.SetActive(true);
                break;
        }
    }

    public void SetSelected(bool bSelected)
    {
        m_bSelected = bSelected;
    }

    public void SetIsLastOne(bool bIsLastOne)
    {
        m_bIsLastOne = bIsLastOne;
    }


    public void SetStatus(STATUS status)
    {
        m_status = status;
    }

    public void SetBoxName(string strBoxName)
    {
        m_kLabelName.text = strBoxName;
    }
}
