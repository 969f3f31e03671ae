/*
 * Displays one rebate treasure box. Its owner sets the status and selection, and Update redraws
 * the closed box, the effect and the received mark from them every frame. A click marks the box
 * selected and tells UIRebate, which then refreshes the rewards for m_iBoxIndex.
 */
using UnityEngine;


public class UIRebateTreasureBoxItem : MonoBehaviour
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
    public GameObject m_kTexReceived;
    public GameObject m_kTreasureItem;

    public UIRebate m_kUIActivity;
    public GameObject m_kClick;

    /// <summary>
    /// Box position set by UIRebate and passed back on click.
    /// </summary>
    public int          m_iBoxIndex;
    bool        m_bSelected;
    STATUS      m_status;

    void Start()
    {
        m_bSelected = false;
        m_status = STATUS.UNQUALIFIED;
        UIEventListener.Get(m_kClick).onClick += OnClick;
    }

    void Update()
    {
        m_kTexBoxSelected.gameObject.SetActive(m_bSelected);

        // Qualified swaps the plain box for the effect; received shows the plain box together with
        // the received mark.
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

    public void SetStatus(STATUS status)
    {
        m_status = status;
    }

    public STATUS GetStatus()
    {
        return m_status;
    }

    public void SetBoxName(string strBoxName)
    {
        m_kLabelName.text = strBoxName;
    }

    void OnClick(GameObject go)
    {
        // This flag is only local; UIRebate recomputes the selection for every box each frame.
        m_bSelected = true;
        m_kUIActivity.SetSelectedTreasureBox(m_iBoxIndex);
    }
}
