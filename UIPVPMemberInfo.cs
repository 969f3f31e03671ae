/*
 * Shows one team-battle member's details and action buttons, and keeps them current by polling.
 * Fill stores the player id and round, looks up the team and the member in SYSTeamBattleSystem,
 * and fills the labels, the head and the warrior portraits. It then shows the config button or the
 * fight button, but only for the current round. Update compares the Member data version with a
 * cached copy and calls Fill again with the stored id and round when the version changes. The two
 * buttons send a cup-team challenge for this player or open the skill-layout UI.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIPVPMemberInfo : MonoBehaviour
{
    public UILabel m_kName;
    public UILabel m_kLevel;
    public UILabel m_kZhanli;
    public UITexture m_kHead;
    public GameObject m_kFight;
    public GameObject m_kDisable;
    public GameObject m_kEnabel;
    public GameObject m_kConfig;
    public GameObject[] m_kWarriors;

    public int m_nRound { get; private set; }
    public int m_nTeamID { get; private set; }
    public int m_nPlayerID { get; private set; }
    UIPVPMemberAbstract m_MemberAbstrat;   
    /// <summary>
    /// Starts at -1; Awake overwrites it with the current version before the first Update runs.
    /// </summary>
    int m_nVersion = -1;   
    private List<UIPortraitById> m_kPortraits = new List<UIPortraitById>();

	void Awake() 
    {
        // Caching the version here means Update refreshes only after the member data changes
        // later, not on the first frame.
        m_nVersion = GetDataVersion();
	}

    void Start()
    {
        // The handlers are attached once in Start; they rely on m_kFight and m_kConfig being
        // assigned.
        UIEventListener.Get(m_kFight).onClick += OnFightClick;
        UIEventListener.Get(m_kConfig).onClick += OnConfigClick;
    }
 
    void Update()
    {
        // A version mismatch triggers one refresh, and the version is stored first so the same
        // change is not handled twice.
        if (m_nVersion != GetDataVersion())
        {
            m_nVersion = GetDataVersion();
            Refresh();
        }    
    }

    void Refresh()
    {
        // Fill takes the player id first and the round second, the reverse of
        // UIPVPMemberAbstract.Fill.
        Fill(m_nPlayerID, m_nRound);
    }

    void OnFightClick(GameObject go)
    {
         //cs challenge
        GameEvent dataevent = new GameEvent();
        dataevent.eventtype = 160;
        dataevent.intparam = new List<int>();
        // The challenge request carries only the id of the member shown on this card.
        dataevent.intparam.Add(m_nPlayerID);

        Game.Instance().GetNetMsgSender().Send(dataevent, ProtocolType.CS_CUP_TEAM_CHALL);
    }

    void OnConfigClick(GameObject go)
    {
        // Opens skill configuration for the cup-team battle type.
        Singleton<UIManager>.Instance().ShowBuzhenSkillConfig(EBattleType.EBT_CupTeam);
    }

    int GetDataVersion()
    {
        return Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Member);
    }

    public void Fill(int pid,int round)
    {
        this.m_nPlayerID = pid;
        this.m_nRound = round;
        // The team id is stored before the member check, so it is updated even when the member is
        // unknown.
        this.m_nTeamID = Singleton<SYSTeamBattleSystem>.Instance().GetTeamByPID(pid);

        SYSTeamBattleSystem.Member mem = Singleton<SYSTeamBattleSystem>.Instance().GetMemberInfo(m_nPlayerID);

        // Nothing to show when the member is not known, as in UIPVPMemberAbstract.Fill.
        if (mem == null)
            return;

        m_kName.text = mem.name;

        m_kZhanli.text = ConstString.CharInfContent15 + mem.zhanli.ToString();

        string title = string.Empty;
        // The zhanli is mapped to a level, and the level to a title string that is shown after the
        // title prefix.
        CSVZhanliLevel.Instance().GetTitle(SYSInfoSystem.Instance().GetZhanliLevel(mem.zhanli),out title);
        m_kLevel.text = ConstString.UI_Arena_Adv_BattalLevel_Title + title;
        
        // Both buttons are hidden first, so the round and relation checks below are the only path
        // that can show one.
        m_kFight.SetActive(false);
        m_kConfig.SetActive(false);

        if (m_kHead != null)
        {
            RenderUtility.LoadUITexture(m_kHead, CSVUtility.GetHeadPath(mem.avatar), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "UITexture/card_list/whosmall");
        }

        //fill up warriors
        List<int> warriors = Singleton<SYSTeamBattleSystem>.Instance().GetMemberWarriors(mem.playerid);
        // If no warrior list is returned, the portraits from the previous fill stay as they were.
        if (warriors != null)
        {
            // Portraits are created once, one per warrior slot, and reused on every later fill.
            if (m_kPortraits.Count == 0)
            {
                for (int i = 0; i < m_kWarriors.Length; i++)
                {
                    UIPortraitById port = UICardFactory.GetUIPortraitById();
                    m_kPortraits.Add(port);
                    UIManager.AddChild(m_kWarriors[i], port.gameObject);
                }
            }

            // Every portrait is hidden before the visible ones are set, so a shorter list leaves
            // no stale portraits showing.
            foreach (var port in m_kPortraits)
            {
                port.gameObject.SetActive(false);
            }

            // Only as many portraits are shown as the smaller of the slot count and the list
            // length; with 5 slots and 3 warriors, slots 0 to 2 are shown.
            for (int i = 0; i < m_kWarriors.Length && i < warriors.Count; i++)
            {
                m_kPortraits[i].SetId(warriors[i]);
                m_kPortraits[i].gameObject.SetActive(true);
            }            
        }

        // For any round other than the current one, both buttons stay hidden.
        if(m_nRound != Singleton<SYSTeamBattleSystem>.Instance().GetRound())
            return;

        int iMyID = (int)PlayerData.Instance().GetPlayerID();
        // The relation between the local player and this member's team decides below whether the
        // fight button can appear.
        int relation = Singleton<SYSTeamBattleSystem>.Instance().GetTeamAndMemberRelation(m_nTeamID, iMyID);

        // Configuration is offered on the local player's own card; in that case the fight branch
        // is never reached.
        if (iMyID == m_nPlayerID && Singleton<SYSTeamBattleSystem>.Instance().CanBuzhen())
        {
            m_kConfig.SetActive(true);
        }
        else if (relation == 2 && Singleton<SYSTeamBattleSystem>.Instance().CanFight())
        {
            m_kFight.SetActive(true);           

            // A member already fought this round keeps a visible fight button, but its collider is
            // turned off and the disabled visuals are shown.
            if (!Singleton<SYSTeamBattleSystem>.Instance().HaveFight(m_nRound, m_nPlayerID))
            {
                m_kFight.GetComponent<Collider>().enabled = true;                

                m_kEnabel.SetActive(true);
                m_kDisable.SetActive(false);
            }
            else
            {
                m_kFight.GetComponent<Collider>().enabled = false;              

                m_kEnabel.SetActive(false);
                m_kDisable.SetActive(true);
            }
        }
    }
}
