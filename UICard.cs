using UnityEngine;

/// <summary>
/// The big card view of one of the player's cards: art, name, level, quality frame, and the mark
/// of the troop it is in. The small display type hides the detail.
/// </summary>
public class UICard : MonoBehaviour
{
    public static string strChecked = "checkbox_checked";
    public static string strUncheck = "checkbox_uncheck";

    private const string CARD_ART_PATH = "UITexture/card_big/card";
    private const string FRAME_SPRITE = "cardframe_";

    public UITexture m_kTexCard;
    public UISprite m_kSprFrame;
    public UILabel m_kLabelName;
    public UILabel m_kLabelLevel;
    public GameObject m_kDetail;
    public GameObject m_kTroopsMark;
    public GameObject m_kCheckBox;
    public UISprite m_kCheckSpr;

    bool m_bShowTroops = true;

    public void SetDisplayType(EBigCardDisplayType eDisplayType)
    {
        m_kDetail.SetActive(eDisplayType != EBigCardDisplayType.DT_Small);
    }

    /// <summary>
    /// Off hides the troop mark for good.
    /// </summary>
    public void SetTroopsFlag(bool bShow)
    {
        m_bShowTroops = bShow;
        m_kTroopsMark.SetActive(false);
    }

    /// <summary>
    /// An unknown guid hides the card.
    /// </summary>
    public void SetCard(int nGuid)
    {
        Card kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(nGuid);
        gameObject.SetActive(kCard != null);
        if (kCard == null)
        {
            return;
        }
        RenderUtility.LoadUITexture(m_kTexCard, CARD_ART_PATH + kCard.GetCsvId());
        m_kSprFrame.spriteName = FRAME_SPRITE + kCard.Quality();
        m_kLabelName.text = kCard.Name();
        m_kLabelLevel.text = kCard.GetLevel().ToString();
        m_kTroopsMark.SetActive(m_bShowTroops && Singleton<SYSCardSystem>.Instance().CardUsingState(nGuid) != ECardUsingState.CUS_Free);
    }
}
