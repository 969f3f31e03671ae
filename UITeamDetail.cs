/*
 * Detail panel for one team, showing its summary card, up to three members and a list of
 * leave-messages. Fill stores the round and team. Update compares the Notice data version each
 * frame and refills with the stored values when it changes. Messages are cloned from a hidden
 * template label and stacked upward from the template's position.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITeamDetail : MonoBehaviour 
{
    public UnityEngine.GameObject m_kBtnLeaveMsg;
    public UITeamAbstract m_kTeamAbstrace;
    public UIPVPMemberAbstract[] m_kMembers;
    public GameObject m_kLabelItem;
    public UILabel m_kInput;
    public GameObject m_kPanelWords;

    /// <summary>
    /// The template label's position. Each new message is placed here.
    /// </summary>
    Vector3 StartPoint;

    List<UILabel> m_kWords = new List<UILabel>();

    private int m_nTeamid = -1;
    private int m_nRound = -1;
    private int m_nVersion = -1;

    void Awake()
    {
        StartPoint = m_kLabelItem.transform.localPosition;

        m_nVersion = GetDataVersion();
    }

	void Start () 
    {
	
	}

    void Update()
    {
       if ( m_nVersion != GetDataVersion() )
       {
           m_nVersion = GetDataVersion();
           Refresh();
       }
    }
	
    void Refresh()
    {
        Fill(m_nRound, m_nTeamid);
    }

    int GetDataVersion()
    {
        return Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Notice);
    }

    public void AddWords( string message )
    {
        // Each message is a fresh clone of the template under the words panel. The clone is
        // tracked in m_kWords so Fill can destroy it later.
        GameObject obj = NGUITools.AddChild(m_kPanelWords, m_kLabelItem);
        UILabel kItem = obj.GetComponent<UILabel>();
        if (kItem == null) return;

        kItem.text = message;
        kItem.transform.localScale = m_kLabelItem.transform.localScale;
        kItem.transform.localPosition = StartPoint;
        kItem.gameObject.SetActive(true);
        // Height is the label's relative size times its y scale, plus 1. With a relative height of
        // 2 and scale 24, each older message moves up by 49.
        float height = kItem.relativeSize.y * kItem.transform.localScale.y + 1;
        
        // Older messages are shifted up, so the newest one always sits at StartPoint.
        foreach( UILabel word in m_kWords )
        {
            Vector3 pos = word.transform.localPosition;
            pos.y += height;
            word.transform.localPosition = pos;
        }

        m_kWords.Add(kItem);
    }

    public void Fill( int round, int teamid )
    {
        m_nTeamid = teamid;
        m_nRound = round;

        m_kTeamAbstrace.FillTeam(round, teamid);
        List<int> memberGuids = Singleton<SYSTeamBattleSystem>.Instance().GetTeamMembers(teamid);
        if (memberGuids != null)
        {
            // At most three member slots are filled. Slots past the list's count keep their
            // earlier contents.
            for (int i = 0; i < 3 && i < memberGuids.Count; ++i )
            {
                m_kMembers[i].Fill(round, memberGuids[i]);
            }
        }

        // The message list is rebuilt from scratch on every fill, so repeated fills do not stack
        // duplicates.
        foreach (UILabel word in m_kWords)
        {
            GameObject.Destroy(word.gameObject);
        }
        m_kWords.Clear();

        foreach( string word in Singleton<SYSTeamBattleSystem>.Instance().GetLeaveMessage() )
        {
            AddWords(word);
        }
    }
}
