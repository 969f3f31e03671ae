using UnityEngine;

/// <summary>
/// The big card view of a card that is not one of the player's (a shop, lottery or other player's
/// card): art, name, level and quality frame.
/// </summary>
public class UIRemoteCard : MonoBehaviour
{
    private const string CARD_ART_PATH = "UITexture/card_big/card";
    private const string FRAME_SPRITE = "cardframe_";

    public UITexture m_kTexCard;
    public UISprite m_kSprFrame;
    public UILabel m_kLabelName;
    public UILabel m_kLabelLevel;

    public void SetReomoteCard(Card kCard)
    {
        RenderUtility.LoadUITexture(m_kTexCard, CARD_ART_PATH + kCard.GetCsvId());
        m_kSprFrame.spriteName = FRAME_SPRITE + kCard.Quality();
        m_kLabelName.text = kCard.Name();
        m_kLabelLevel.text = kCard.GetLevel().ToString();
    }
}
