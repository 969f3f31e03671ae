/*
 * One slot in a challenge grid, showing a card portrait and a name. SetCardID fills it, and a
 * click either opens the level panel for its card or, for id 0, shows a not-open notice.
 */
using UnityEngine;

public class UIChallengeBaseItem : MonoBehaviour
{
    public int m_kCardID;
    public UILabel m_kCardName;

    /// <summary>
    /// Created on the first SetCardID and reused after that, being re-parented and reset to this
    /// slot each time.
    /// </summary>
    private UIPortraitById kChallengeCard = null;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnShowLevelPanel;
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnShowLevelPanel(GameObject kGo)
    {
        if (m_kCardID == 0)
        {
 
                SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Challenge_NotOpen);
        
              
        
        }
        else
        {
            // Sends ShowLevelPanel up the hierarchy so that the UIChallenge parent handles it.
            this.SendMessageUpwards("ShowLevelPanel", m_kCardID);
        }
    }
     

    public void SetCardID(int nId)
    {
        m_kCardID = nId;
        if (kChallengeCard == null)
        {
            kChallengeCard = UICardFactory.GetUIPortraitById();
        }
        kChallengeCard.transform.parent = gameObject.transform;
        kChallengeCard.transform.localScale = new Vector3(1, 1, 1);
        kChallengeCard.transform.localPosition = new Vector3(0, 0, 0);
        if (nId != 0)
        {
            // Builds a display-only Card from the id to feed the portrait and the name; the name
            // is wrapped in NGUI color markup.
            Card kCard = new Card(nId, 1, 0);
       
            kChallengeCard.SetCard(kCard);
            kChallengeCard.gameObject.SetActive(true);
            m_kCardName.text = "[EE5F00]" + kCard.Name() + "[-]";
        }
        else
        {
            // The placeholder portrait uses the diamond style once the player owns at least one
            // diamond card, and the gold style otherwise.
            ECardQuality nQuality = ECardQuality.CQ_Gold;
            int nCount = Singleton<SYSCardSystem>.Instance().GetDiamondCard().Count;
            if (nCount < 1)
            {
                nQuality = ECardQuality.CQ_Gold;
            }
            else
            {
                nQuality = ECardQuality.CQ_Diamond;
            }
            kChallengeCard.SetDefaultCard((int)nQuality);
            kChallengeCard.gameObject.SetActive(true);
            m_kCardName.text = ConstString.UI_Challenge_SecretCard;
        }
        
        gameObject.SetActive(true);
    }
}
