using UnityEngine;

/// <summary>
/// A card's head portrait: the head texture in a frame of the card's quality, with marks for a
/// killed warrior and for the top list.
/// </summary>
public class UIPortrait : MonoBehaviour
{
    private const string HEAD_PATH = "UITexture/card_list/scard";
    private const string HEAD_DEFAULT = "UITexture/card_list/whosmall";
    private const string FRAME_SPRITE = "frame_";

    public GameObject m_kPortrait;
    public GameObject m_kOutline;
    public GameObject m_kKilled;
    public GameObject m_kTopListFx;

    /// <summary>
    /// A null card shows the empty portrait.
    /// </summary>
    public void SetCard(Card kCard)
    {
        if (kCard == null)
        {
            SetDefaultCard(0);
            return;
        }
        RenderUtility.LoadUITexture(m_kPortrait.GetComponent<UITexture>(), HEAD_PATH + kCard.GetCsvId(), RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, HEAD_DEFAULT);
        m_kOutline.GetComponent<UISprite>().spriteName = FRAME_SPRITE + kCard.Quality();
    }

    public void SetDefaultCard(int nQuality)
    {
        RenderUtility.LoadUITexture(m_kPortrait.GetComponent<UITexture>(), HEAD_DEFAULT, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        m_kOutline.GetComponent<UISprite>().spriteName = FRAME_SPRITE + nQuality;
    }

    public void SetKilled(bool bKilled)
    {
        if (m_kKilled != null)
        {
            m_kKilled.SetActive(bKilled);
        }
    }

    public void SetTopListFx(bool bShow)
    {
        if (m_kTopListFx != null)
        {
            m_kTopListFx.SetActive(bShow);
        }
    }

    public void SetGray(bool bGray)
    {
        Color kColor = bGray ? new Color(0.5f, 0.5f, 0.5f) : Color.white;
        m_kPortrait.GetComponent<UITexture>().color = kColor;
        m_kOutline.GetComponent<UISprite>().color = kColor;
    }
}
