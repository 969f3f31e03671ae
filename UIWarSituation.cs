/*
 * Displays one matchup of the cup team battle: stage text, both team names, badge textures, round
 * goals and each team's member slots. Fill stores the two team ids and the round, then redraws
 * everything from SYSTeamBattleSystem. Update compares that system's challenge data version each
 * frame and reruns Fill with the stored values when the version changes. Awake and Start wire
 * press handlers for the record panel, rules, member details and member heads, and each handler
 * acts on release. Until Fill runs, the stored ids and round are -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIWarSituation : MonoBehaviour
{

    public GameObject m_kAnchor;
    public GameObject m_kPanelRecord;
	public GameObject m_kBtnRecord;
    public GameObject m_kGrid;
    public GameObject m_kItem;
    public UILabel m_kStageProm;
    public UIPVPMemberAbstract[] m_kTeamMember1;
    public UIPVPMemberAbstract[] m_kTeamMember2;
    public UILabel m_kTeamName1;
    public UILabel m_kTeamName2;
    public UISprite m_kGoals1;
    public UISprite m_kGoals2;
    public UITexture m_kHead1;
    public UITexture m_kHead2;
    

    public UIPVPMemberInfo m_kMemberDetail;
    public GameObject m_kDetailClose;
    public UIPVPRecords m_kRecords;
    public GameObject m_kRecordClose;
    public GameObject m_kRule;
    //----state----
    private int m_nTeamid1 = -1;
    private int m_nTeamid2 = -1;
    private int m_nRound = -1;
    private int m_nVersion = -1; 
    void Awake()
    {
        // The version is taken in Awake, so Update only refills after the data changes later.
        m_nVersion = GetDataVersion();
        Singleton<UIManager>.Instance().AddTitleToPanel(m_kAnchor, 0, false);
        UIEventListener.Get(m_kRecordClose).onPress += OnRecordClose;
        UIEventListener.Get(m_kBtnRecord).onPress += OnPressRecord;
        UIEventListener.Get(m_kRule).onPress += OnPressRule;
        UIEventListener.Get(m_kDetailClose).onPress += OnMemberDetailClose;
    }
 
    void Start()
    {
		foreach(var v in m_kTeamMember1)
		{
			UIEventListener.Get (v.gameObject).onPress += OnPressMemberHead;
		}
		
		foreach(var v in m_kTeamMember2)
		{
			UIEventListener.Get (v.gameObject).onPress += OnPressMemberHead;
		}
 
        m_kGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    private void Update()
    {
        if (m_nVersion != GetDataVersion())
        {
            m_nVersion = GetDataVersion();
            Refresh();
        }
    }
    private void Refresh()
    {
       Fill(m_nTeamid1, m_nTeamid2,m_nRound);
    }
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseWarSitutaion();
    }
    /// <summary>
    /// Back closes the topmost layer first: the record panel if it is open, otherwise the member
    /// detail, otherwise the whole window.
    /// </summary>
    void OnReturn()
    {
        if (m_kPanelRecord.activeSelf)
        {
            m_kPanelRecord.SetActive(false);
        }
        else if (m_kMemberDetail.gameObject.activeSelf)
        {
            m_kMemberDetail.gameObject.SetActive(false);
        }
        else
        {
            Singleton<UIManager>.Instance().CloseWarSitutaion();
        } 
    }

    void OnMemberDetailClose(GameObject go, bool bPress)
    {
        // These handlers act on release (bPress false), not when the press goes down.
        if (!bPress)
        { 
            m_kMemberDetail.gameObject.SetActive(false);
        }
    }
    void OnRecordClose(GameObject go, bool bPress)
    {
        if (!bPress)
        { 
            m_kPanelRecord.SetActive(false);
        }
    }

    void OnPressRecord(GameObject go, bool bPress)
    {
        if (!bPress)
        {
            m_kPanelRecord.SetActive(true);
            // Fills the record list for the current round and teams, then asks the battle system
            // to update record info for the same round and teams.
            m_kRecords.Fill(m_nRound,m_nTeamid1,m_nTeamid2);
            Singleton<SYSTeamBattleSystem>.Instance().UpdateRecordsInfo (m_nRound, m_nTeamid1,m_nTeamid2);
        }
    }


    void OnPressRule(GameObject go,bool bPress)
    {
        if (!bPress)
        {
            Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_CupTeamWar);
        }
    }

	void OnPressMemberHead(GameObject go,bool bPress)	
	{
		if(!bPress)
		{
			// Each member slot carries its own player id and round, so the detail panel is filled
			// from the pressed slot rather than from this window's state.
			UIPVPMemberAbstract member = go.GetComponent<UIPVPMemberAbstract>();
			if(member != null)
			{
				m_kMemberDetail.Fill(member.m_nPlayerid, member.m_nRound);
				m_kMemberDetail.gameObject.SetActive(true);
			}
		}
	}

    private int GetDataVersion()
    {
        return Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Challenge);
    }


    private string GetStage(SYSTeamBattleSystem.Stage stage)
    {
        SYSTeamBattleSystem.Stage kStage = stage;
        switch (kStage)
        {
            case SYSTeamBattleSystem.Stage.Fight:
                return ConstString.Challenging;
            case SYSTeamBattleSystem.Stage.Guess:
                return ConstString.Guessing;
            case SYSTeamBattleSystem.Stage.Wait:
                return ConstString.Resting;
        }
        // Any stage other than the three listed shows an empty prompt.
        return string.Empty;
    }

    /*
     对阵信息
     队1名字
     队2名字
     队1徽章 
     队2徽章
     胜利轮数
     两个队6个队员
     */
    public void Fill(int teamid1, int teamid2, int round)
    {
        m_kStageProm.text = GetStage(Singleton<SYSTeamBattleSystem>.Instance().GetStage());
        m_nTeamid1 = teamid1;
        m_nTeamid2 = teamid2;
        m_nRound = round;
        m_kTeamName1.text = Singleton<SYSTeamBattleSystem>.Instance().GetTeamName(teamid1);
        m_kTeamName2.text = Singleton<SYSTeamBattleSystem>.Instance().GetTeamName(teamid2);

        // Badge textures are numbered from 1, so team id 0 loads UI/CupTeam/CupTeam1_Tex.
        string texname1 = "UI/CupTeam/CupTeam" + (teamid1 + 1).ToString() + "_Tex";
        string texname2 = "UI/CupTeam/CupTeam" + (teamid2 + 1).ToString() + "_Tex";

        RenderUtility.LoadUITexture(m_kHead1, texname1, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        RenderUtility.LoadUITexture(m_kHead2, texname2, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                                                                                                                                            
        string prelite = "UNum";
        // The goal sprite is UNum plus the team's goal count for the round, for example UNum2.
        // MakePixelPerfect then resizes the sprite to that image.
        m_kGoals1.spriteName = prelite + Singleton<SYSTeamBattleSystem>.Instance().GetTeamGoal (teamid1,round);  
        m_kGoals1.MakePixelPerfect();
        m_kGoals2.spriteName = prelite + Singleton<SYSTeamBattleSystem>.Instance().GetTeamGoal (teamid2,round);   
        m_kGoals2.MakePixelPerfect();


        var member1 = Singleton<SYSTeamBattleSystem>.Instance().GetTeamMembers(teamid1);
        if (member1 != null)
        {
            // The loop is bounded by both the member list and the slot array. Extra members are
            // ignored, and extra slots keep their previous content.
            for(int i=0;i<member1.Count && i<m_kTeamMember1.Length;i++)
            { 
               m_kTeamMember1[i].Fill(round, member1[i]);
            }
        }

        var member2 = Singleton<SYSTeamBattleSystem>.Instance().GetTeamMembers(teamid2);
        if (member2 != null)
        {
            for (int i = 0; i < member2.Count && i < m_kTeamMember2.Length; i++)
            {
                m_kTeamMember2[i].Fill(round, member2[i]);
            }
        }

        // Both rosters go to UpdateMemberInfo in one list, with team 1 first; a null roster is
        // skipped.
        List<int> members = new List<int>();
        if (member1 != null)
            members.AddRange(member1);
        if (member2 != null)
            members.AddRange(member2);
        Singleton<SYSTeamBattleSystem>.Instance().UpdateMemberInfo(members);

    }
}
