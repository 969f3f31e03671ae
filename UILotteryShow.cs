using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The face-down cards of a lottery: a click on one asks the screen's clicker to draw; the drawn
/// card then turns up on the clicked place, and the cards shown beside it on the others. The
/// screen's finish dealer is told when the cards are up.
/// </summary>
public class UILotteryShow : MonoBehaviour
{
    public delegate bool OnClicker(GameObject kGo);
    public delegate void OnFinishDealer();

    public UIRemoteCard[] m_kCards;
    public GameObject[] m_kCardBacks;
    public GameObject m_kNewMark;

    OnClicker m_kClicker;
    OnFinishDealer m_kFinishDealer;
    bool m_bSingleCard = false;
    int m_nClickedIndex = -1;

    /// <summary>
    /// A single-card lottery shows only the first place.
    /// </summary>
    public void Init(bool bSingleCard)
    {
        m_bSingleCard = bSingleCard;
        for (int i = 0; i < m_kCardBacks.Length; i++)
        {
            UIEventListener.Get(m_kCardBacks[i]).onClick += OnCardClick;
            m_kCardBacks[i].SetActive(!bSingleCard || i == 0);
        }
        TurnBackCards();
    }

    public void AddToPanel(GameObject kPanel)
    {
        UIManager.AddChild(kPanel, gameObject);
    }

    public void SetClicker(OnClicker kClicker)
    {
        m_kClicker = kClicker;
    }

    public void SetFinishDealer(OnFinishDealer kFinishDealer)
    {
        m_kFinishDealer = kFinishDealer;
    }

    /// <summary>
    /// Turns every card face down, ready for the next draw.
    /// </summary>
    public void TurnBackCards()
    {
        m_nClickedIndex = -1;
        for (int i = 0; i < m_kCards.Length; i++)
        {
            m_kCards[i].gameObject.SetActive(false);
            m_kCardBacks[i].SetActive(!m_bSingleCard || i == 0);
        }
        if (m_kNewMark != null)
        {
            m_kNewMark.SetActive(false);
        }
    }

    /// <summary>
    /// Turns up the drawn card on the clicked place (the first when none was clicked) and, with
    /// bShowLie, the other cards on the other places; bCollected hides the new-card mark.
    /// </summary>
    public void LotteryCardsShow(Card kRealCard, List<Card> kLieCards, bool bShowLie, bool bCollected)
    {
        int nReal = m_nClickedIndex < 0 ? 0 : m_nClickedIndex;
        showCard(nReal, kRealCard);
        if (m_kNewMark != null)
        {
            m_kNewMark.SetActive(!bCollected);
        }

        if (bShowLie && !m_bSingleCard)
        {
            int nLie = 0;
            for (int i = 0; i < m_kCards.Length && nLie < kLieCards.Count; i++)
            {
                if (i != nReal)
                {
                    showCard(i, kLieCards[nLie++]);
                }
            }
        }

        if (m_kFinishDealer != null)
        {
            m_kFinishDealer();
        }
    }

    void showCard(int nIndex, Card kCard)
    {
        m_kCardBacks[nIndex].SetActive(false);
        m_kCards[nIndex].gameObject.SetActive(true);
        m_kCards[nIndex].SetReomoteCard(kCard);
    }

    /// <summary>
    /// Only the first click of a draw counts; a refused draw leaves the cards to be clicked again.
    /// </summary>
    void OnCardClick(GameObject kGo)
    {
        if (m_nClickedIndex >= 0 || m_kClicker == null)
        {
            return;
        }
        m_nClickedIndex = System.Array.IndexOf(m_kCardBacks, kGo);
        if (!m_kClicker(kGo))
        {
            m_nClickedIndex = -1;
        }
    }
}
