/*
 * One bracket match pairing two team cards, with a guess button and a war-situation button. Fill
 * sets both cards and decides which buttons are usable. Update watches the Winner data version and
 * refills using the team ids the cards last stored. SetIndex and SetCenter show the group only
 * when it lies near a given center position.
 */
using UnityEngine;

public class UITeamFightGroup : MonoBehaviour {
    public UITeamAbstract m_kTeam1;
    public UITeamAbstract m_kTeam2;
    public GameObject m_kGuess;
    public UILabel m_kLabelGuess;
    public GameObject m_kTexGuessEnable;
    public GameObject m_kTexGuessDisable;

    public GameObject m_kWarSituation;
    public UILabel m_kLabelWar;
    public GameObject m_kTexWarEnable;
    public GameObject m_kTexWarDisable;

    private int m_nVersion = -1;
    private int m_nIndex = -1;

    /// <summary>
    /// Round of this match. Refresh reuses it along with the cards' team ids.
    /// </summary>
    public int m_nRound { get; private set; }

    void Awake()
    {
        m_nVersion = Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Winner);
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (m_nVersion != Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Winner))
        {
            m_nVersion = Singleton<SYSTeamBattleSystem>.Instance().GetDataVersion(SYSTeamBattleSystem.DataVersion.Winner);
            Refresh();
        }
	}

    void Refresh()
    {
        Fill(m_kTeam1.m_nTeamid, m_kTeam2.m_nTeamid, m_nRound);
    }

    /// <summary>
    /// Enabling toggles three things together: the collider, which takes clicks; the label color;
    /// and which of the two state textures is shown.
    /// </summary>
    void SetGuess(bool bEnable)
    {
        if (bEnable)
        {
            m_kGuess.GetComponent<Collider>().enabled = true;
            m_kLabelGuess.color = Color.white;
            m_kTexGuessEnable.SetActive(true);
            m_kTexGuessDisable.SetActive(false);
        }
        else
        {
            m_kGuess.GetComponent<Collider>().enabled = false;
            m_kLabelGuess.color = Color.grey;
            m_kTexGuessEnable.SetActive(false);
            m_kTexGuessDisable.SetActive(true);
        }
    }

    void SetSituation(bool bEnable)
    {
        if (bEnable)
        {
            m_kWarSituation.GetComponent<Collider>().enabled = true;
            m_kLabelWar.color = Color.white;
            m_kTexWarEnable.SetActive(true);
            m_kTexWarDisable.SetActive(false);
        }
        else
        {
            m_kWarSituation.GetComponent<Collider>().enabled = false;
            m_kLabelWar.color = Color.grey;
            m_kTexWarEnable.SetActive(false);
            m_kTexWarDisable.SetActive(true);
        }
    }

    public void Fill(int teamid1, int teamid2, int round)
    {
        m_kTeam1.FillTeam(round, teamid1);
        m_kTeam2.FillTeam(round, teamid2);

        m_nRound = round;

        // If either team is not valid, both buttons are disabled and the round check is skipped.
        if (!Singleton<SYSTeamBattleSystem>.Instance().TeamValid(teamid1) || !Singleton<SYSTeamBattleSystem>.Instance().TeamValid(teamid2))
        {
            SetSituation(false);
            SetGuess(false);
            return;
        }
        else
        {
            SetSituation(true);
            SetGuess(true);
        }

        // Guessing also needs this match's round to be the system's current round, and needs
        // CanGuess to allow it. The situation button stays enabled either way.
        if (Singleton<SYSTeamBattleSystem>.Instance().GetRound() != m_nRound || !Singleton<SYSTeamBattleSystem>.Instance().CanGuess())
        {
            SetGuess(false);
        }
    }

    public void SetIndex(int nIndex)
    {
        m_nIndex = nIndex;
    }

    public void SetCenter(int center)
    {
        // Groups more than 2 positions from the center are hidden. With index 5, center 3 shows
        // the group and center 2 hides it.
        if (Mathf.Abs(center - m_nIndex) > 2)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
