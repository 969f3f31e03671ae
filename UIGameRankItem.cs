/*
 * One leaderboard row. Fill writes the name truncated by CSVUtility.TruncName with a limit of 10,
 * the power text and the rank. It then attaches a new portrait under the head slot, and it colors
 * all three labels yellow for the player's own entry and white for everyone else.
 */
using UnityEngine;

public class UIGameRankItem : MonoBehaviour {
    public GameObject m_kHead;
    public UILabel   m_kName;
    public UILabel   m_kZhanli;
    public UILabel   m_kRank;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Fill(int rank, int csvid, string name, string zhanli, bool bself)
    {
        m_kName.text = CSVUtility.TruncName(name, 10);
        m_kZhanli.text = zhanli;
        m_kRank.text = rank.ToString();
        // Each call to Fill creates and attaches a new portrait under m_kHead.
        UIPortraitById UiPi = UICardFactory.GetUIPortraitById();
        UIManager.AddChild(m_kHead, UiPi.gameObject);
        UiPi.gameObject.SetActive(true);
        if (CSVCard.Instance().GetItem(csvid) != null)
        {
            UiPi.SetId(csvid);
        }
        else
        {
            // A card ID not found in the card table falls back to ID 15.
            UiPi.SetId(15);
        }
        m_kHead.transform.localScale = Vector3.one * 0.64f;
        // The head slot's own UITexture is removed. Unity applies the Destroy at the end of the
        // frame, and after that the slot keeps only its children.
        Destroy(m_kHead.GetComponent<UITexture>());
        if (bself)
        {
            m_kRank.color = Color.yellow;
            m_kName.color = Color.yellow;
            m_kZhanli.color = Color.yellow;
        }
        else
        {
            m_kRank.color = Color.white;
            m_kName.color = Color.white;
            m_kZhanli.color = Color.white;
        }
    }
}
