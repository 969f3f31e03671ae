/*
 * Shows the four cards of one gold card activity. Awake builds four remote card views under the
 * root, each at a fixed position with a shared scale. SetActivity then looks up the activity, and
 * for each index from 0 to 3 it sets the portrait, card name, remote card and description from
 * that activity. It also writes the activity's time text.
 */
using UnityEngine;

public class UIGoldCardEntryItem : MonoBehaviour {

    public GameObject m_kRoot;
    /// <summary>
    /// SetActivity indexes 0 to 3 in each of these arrays, so each needs four assigned entries.
    /// </summary>
    public UIPortraitById[] m_kUIPortrait = new UIPortraitById[CARD_COUNT];
    public UILabel[] m_kCardName = new UILabel[CARD_COUNT];
    private UIRemoteCard[] m_kUIRemoteCard = new UIRemoteCard[CARD_COUNT];
    public UILabel[] m_kLabelDes = new UILabel[CARD_COUNT];
    public UILabel m_kTime = new UILabel();

    private int m_nActivityID;

    //宝箱的位置一致 现在用暂用默认Scale
    private Vector3[] m_kCardPositon = 
    {
        new Vector3(-98.5f, -388.5f, -10f), 
        new Vector3(-98.5f, -712.9f, -10f),
        new Vector3(-98.5f, -1037.4f, -10f),
        new Vector3(-98.5f, -1362.9f, -10f)
    };

    private Vector3 m_kCardScale = new Vector3(0.64f, 0.64f, 1.0f);

    /// <summary>
    /// This is a static field, so it is initialized before any instance field initializer runs.
    /// That is why the arrays above get length 4 even though this field is declared after them.
    /// </summary>
    private static int CARD_COUNT = 4;

    // Use this for initialization
    void Awake()
    {
        for (int i = 0; i < CARD_COUNT; ++i)
        {
            m_kUIRemoteCard[i] = UICardFactory.GetUIRemoteCard();
            UIManager.AddChild(m_kRoot, m_kUIRemoteCard[i].gameObject);
            m_kUIRemoteCard[i].gameObject.SetActive(true);
            m_kUIRemoteCard[i].transform.localPosition = m_kCardPositon[i];
            m_kUIRemoteCard[i].transform.localScale = m_kCardScale;
        }
    }
	
	// Update is called once per frame
	void Update () {
	}

    //设置每一个宝箱的显示
    public void SetActivity(int nActivityID)
    {
        m_nActivityID = nActivityID;

        var activity = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_nActivityID) as SYSActivityGoldCard;
        // An unknown ID, or an activity that is not a SYSActivityGoldCard, yields null from the as
        // cast. In that case the display is left unchanged.
        if (activity == null)
        {
            return;
        }
        
        for (int i = 0; i < CARD_COUNT; ++i)
        {
            // Index i of the activity maps to slot i in every array here.
            int nCsvID = activity.GetCardCsvID(i);
            m_kUIPortrait[i].SetId(nCsvID);
            CSVCard.Item cardItem = CSVCard.Instance().GetItem(nCsvID);
            m_kCardName[i].text = cardItem.strName;
            Card kCard = new Card(nCsvID, 1, 0);
            m_kUIRemoteCard[i].SetReomoteCard(kCard);
            m_kLabelDes[i].text = activity.GetCardDes(i);
        }
        m_kTime.text = activity.m_strTime;
    }
}
