/*
 * Four card slots of a specified-card gold card activity entry. Awake makes one remote card view
 * per slot under m_kRoot, at fixed positions and a shared scale, and lays out the name labels, so
 * it must run before SetActivity. SetActivity then fills each slot's portrait, name, card view and
 * description, and the time label, from the activity with that id.
 */
using UnityEngine;

public class UICRGoldCardEntryItem : MonoBehaviour {
	public GameObject m_kRoot = null;
	private static int CARD_COUNT = 4;
	private int m_nActivityID = 0;
	public UIPortraitById[] m_kUIPortrait = new UIPortraitById[CARD_COUNT];	
	public UILabel[] m_kCardName = new UILabel[CARD_COUNT];
	private UIRemoteCard[] m_kUIRemoteCard = new UIRemoteCard[CARD_COUNT];
	public UILabel[] m_kLabelDes = new UILabel[CARD_COUNT];
	public UILabel m_kTime = new UILabel();
	Vector3[] m_kCardPositon = {
		new Vector3(-98.5f, -388.5f, -10.0f),
		new Vector3(-98.5f, -712.9f, -10.0f),
		new Vector3(-98.5f, -1037.4f, -10.0f),
		new Vector3(-98.5f, -1362.9f, -10.0f),
	};
	Vector3 m_kCardScale = new Vector3(0.64f, 0.64f, 1.0f);
	
	void Awake() {
		for (int i = 0; i < CARD_COUNT; ++i) {
			m_kUIRemoteCard[i] = UICardFactory.GetUIRemoteCard();
			UIManager.AddChild(m_kRoot, m_kUIRemoteCard[i].gameObject);
			m_kUIRemoteCard[i].gameObject.SetActive(true);
			m_kUIRemoteCard[i].transform.localPosition = m_kCardPositon[i];				
			m_kUIRemoteCard[i].transform.localScale = m_kCardScale;
		}

		foreach (var item in m_kCardName)
		{
			// The cast applies to the scale before doubling: a scale x of 1.5 gives (int)1.5 * 2 =
			// 2.
			item.lineWidth = (int)item.transform.localScale.x * 2;
			item.pivot = UIWidget.Pivot.Top;	
		}
	}

	// Update is called once per frame
	void Update () {
	}

	public void SetActivity(int nActivityID) {
		m_nActivityID = nActivityID;

		SYSActivityCRGoldCard kActivity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityCRGoldCard;
		// An id that finds no gold card activity leaves every slot as it was, though the id is
		// kept.
		if (kActivity == null) {
			return;
		}

		for (int i = 0; i < CARD_COUNT; ++i) {
			int nCardId = kActivity.GetCardCsvID(i);
			m_kUIPortrait[i].SetId(nCardId);
			CSVCard.Item itemCard = CSVCard.Instance().GetItem(nCardId);
			m_kCardName[i].text = itemCard.strName;
			// A display card built from the table id alone; the slot index i picks the same card
			// for portrait, name, view and description.
			Card pCard = new Card(nCardId, 1, 0);
			m_kUIRemoteCard[i].SetReomoteCard(pCard);
			m_kLabelDes[i].text = kActivity.GetCardDes(i);
		}

		m_kTime.text = kActivity.m_strTime;
	}
}
