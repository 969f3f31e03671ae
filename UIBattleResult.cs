/*
 * Shows either the win or the lose panel, with five star slots. Each slot shows either its win
 * star or its lose star. Pressing OK broadcasts the close message only after more than three
 * seconds of updates.
 */
using UnityEngine;

public class UIBattleResult : MonoBehaviour
{
    public GameObject m_kPanelWin;
    public UISprite[] m_kWinStars = new UISprite[5];
    public GameObject m_kPanelLose;
    public UISprite[] m_kLoseStars = new UISprite[5];
    public GameObject m_kBtnOKWin;
	private float	  m_fTick;

	void Start()
	{
		UIEventListener.Get(m_kBtnOKWin).onClick += OnBtnClick;
	}

	void Update()
	{
		m_fTick += Time.deltaTime;
	}

    public void ShowResult(bool bWin, int nStars, int nTroopScore, int nMiliScore)
    {
        for (int i = 0; i < 5; ++i)
        {
            m_kWinStars[i].gameObject.SetActive(false);
            m_kLoseStars[i].gameObject.SetActive(false);
        }

        // The win pattern is built as follows. The first star is always lit. The troop score fills
        // two slots from the right, and the military score fills two slots from the left. Example:
        // troop 1 and military 2 give [T,F,T,T,T], and troop 0 and military 1 give [T,F,F,T,F].
        // Each score is expected to be 0 to 2, which makes exactly five entries.
        System.Collections.Generic.List<bool> kStars = new System.Collections.Generic.List<bool>();

        if (bWin)
        {
            m_kPanelWin.SetActive(true);
            m_kPanelLose.SetActive(false);
            kStars.Add(true);

            for (int jdx = 0; jdx < (2 - nTroopScore); ++jdx)
            {
                kStars.Add(false);
            }
            for (int jdx = 2 - nTroopScore; jdx < 2; ++jdx)
            {
                kStars.Add(true);
            }
            for (int jdx = 0; jdx < nMiliScore; ++jdx)
            {
                kStars.Add(true);
            }
            for (int jdx = nMiliScore; jdx < 2; ++jdx)
            {
                kStars.Add(false);
            }

            Game.Instance().GetBattlefield().GetAudioLogic().PlayVictory();
        }
        else
        {
            m_kPanelWin.SetActive(false);
            m_kPanelLose.SetActive(true);

            for (int idx = 0; idx < 5; ++idx)
            {
                kStars.Add(false);
            }
        }

        for (int sdx = 0; sdx < kStars.Count; ++sdx)
        {
            if (kStars[sdx])
            {
                m_kWinStars[sdx].gameObject.SetActive(true);
            }
            else
            {
                m_kLoseStars[sdx].gameObject.SetActive(true);
            }
        }
    }

	void OnBtnClick(GameObject kGO)
	{
		// m_fTick counts the time since the component began updating, so clicks in the first three
		// seconds are ignored.
		if (m_fTick > 3)
		{
			MessageHelper.Broadcast(MessageName.MN_BattleResultUIClose);
		}
	}
}
