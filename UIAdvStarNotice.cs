using UnityEngine;

/// <summary>
/// The notice panel that tells where a material is got; a click closes it.
/// </summary>
public class UIAdvStarNotice : MonoBehaviour
{
    public UILabel m_kLabelNotice;
    public GameObject m_kBtnClose;

    void Start()
    {
        UIEventListener.Get(m_kBtnClose).onClick += OnClose;
    }

    public void SetNotic(string strNotice)
    {
        m_kLabelNotice.text = strNotice;
    }

    /// <summary>
    /// The notice for a material card, by its table id.
    /// </summary>
    public void SetNotic(int nMaterialCsvId)
    {
        CSVCard.Item kItem = CSVCard.Instance().GetItem(nMaterialCsvId);
        SetNotic(kItem == null ? string.Empty : kItem.strName);
    }

    void OnClose(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
