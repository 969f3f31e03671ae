/*
 * Shows one team battle bet as a row and lets the player claim its reward. Fill stores the bet,
 * decides which of the claim button, its background, the claim label and the claimed label are
 * visible, and passes five strings to the label filler. A click sends a reward request carrying
 * the bet's round. Every row handles the reply event and checks the round in it, so only the
 * matching row switches to the claimed look.
 */
using UnityEngine;

public class UIBetItem : MonoBehaviour {

    public CP_LabelFiller m_kFilter;

    public GameObject m_kButton;

    public GameObject m_kLabel;

    public GameObject m_kLabelGot;

    public GameObject m_kButtonBG;

    public SYSTeamBattleSystem.OwnBet m_kBet { get; private set; }

    /// <summary>
    /// Indexed by bet.round, so a round must be 0 to 3; the order here sets which round name each
    /// index shows.
    /// </summary>
    private string[] rounds = { ConstString.Final8, ConstString.Final4, ConstString.Final2, ConstString.Final };

    /// <summary>
    /// Indexed by bet.stage (0 to 2); index 2 is also forced while the bet's round is still being
    /// played.
    /// </summary>
    private string[] state = { ConstString.Win, ConstString.Lose, ConstString.OnGoing };

    private GameEventAttacher m_kRewardOK;

    void Awake()
    {
        UIEventListener.Get(m_kButton).onClick += this.OnGetReward;

        m_kRewardOK = new GameEventAttacher(68, this.OnRewardOK);
    }


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        m_kRewardOK = null;
    }

    void OnGetReward(GameObject go)
    {
        // m_kBet is set only by Fill; an already claimed bet sends no request.
        if (m_kBet.got)
            return;
        sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
        kEvent.eventtype = 164;
        kEvent.intparam = new System.Collections.Generic.List<int>();
        kEvent.intparam.Add(m_kBet.round);
        Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_CUP_TEAM_GET_REWARD);
    }

    void OnRewardOK()
    {
        sanguoprotocol.GameEvent kEvent = PlayerData.Instance().GetGameEvent();
        if (kEvent.intparam.Count < 1)
            return;
        // The first int of the event is the round that was granted, the same value OnGetReward
        // sends.
        int nRound = kEvent.intparam[0];
        if (m_kBet.round == nRound)
        {
            m_kButton.GetComponent<Collider>().enabled = false;
            m_kButtonBG.SetActive(false);
            m_kLabel.SetActive(false);
            m_kLabelGot.SetActive(true);
        }
    }

    public void Fill(SYSTeamBattleSystem.OwnBet bet)
    {
        if (null == bet)
            return;

        m_kBet = bet;

        string round = rounds[bet.round];

        string name = SYSTeamBattleSystem.Instance().GetTeamName(bet.teamid);

        string stateEx = state[bet.stage];

        // Price and reward are shown scaled by 10000, so a price of 3 is displayed as 30000.
        string price = (bet.price * 10000).ToString();

        string reward = string.Empty;

        // A bet on the round currently running, before its stage reaches Finish, shows no button
        // or label and reads as ongoing whatever its stage.
        if (bet.round == SYSTeamBattleSystem.Instance().GetRound() && SYSTeamBattleSystem.Instance().GetStage() != SYSTeamBattleSystem.Stage.Finish)
        {
            m_kButton.GetComponent<Collider>().enabled = false;
            m_kButtonBG.SetActive(false);
            m_kLabel.SetActive(false);
            m_kLabelGot.SetActive(false);
            stateEx = state[2];
        }
        else
        {
            // Otherwise an unclaimed reward enables the button, a claimed one shows the claimed
            // label, and no reward shows neither.
            if (bet.reward > 0 && !bet.got)
            {
                m_kButton.GetComponent<Collider>().enabled = true;
                m_kButtonBG.SetActive(true);
                m_kLabel.SetActive(true);
                m_kLabelGot.SetActive(false);
            }
            else if (bet.reward > 0)
            {
                m_kButton.GetComponent<Collider>().enabled = false;
                m_kButtonBG.SetActive(false);
                m_kLabel.SetActive(false);
                m_kLabelGot.SetActive(true);
            }
            else
            {
                m_kButton.GetComponent<Collider>().enabled = false;
                m_kButtonBG.SetActive(false);
                m_kLabel.SetActive(false);
                m_kLabelGot.SetActive(false);
            }
        }

        if (bet.reward > 0)
            reward = (bet.reward * 10000).ToString();
        else
            reward = string.Empty;

        // The filler receives the strings in this order: round, team name, state, price, reward.
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        list.Add(round);
        list.Add(name);
        list.Add(stateEx);
        list.Add(price);
        list.Add(reward);

        m_kFilter.Fill(list);
    }
}
