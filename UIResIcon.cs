/*
 * Loads a resource's icon and background into two textures and tints them. SetRes sets only the
 * icon, by the texture name the resource tables give; SetFakeResIcon loads both from paths it is
 * given; SetEnable tints both.
 */
using UnityEngine;

/// <summary>
/// A resource's icon with its background, as the resource tables name them; a disabled icon is
/// greyed.
/// </summary>
public class UIResIcon : MonoBehaviour
{
    public UITexture m_kTexBg;
    public UITexture m_kTexIcon;

    public void SetRes(int nResClass, int nResType)
    {
        string strIcon = SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)nResClass, 0, nResType);
        RenderUtility.LoadUITexture(m_kTexIcon, strIcon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

    public void SetFakeResIcon(string strIconBg, string strIconRes)
    {
        RenderUtility.LoadUITexture(m_kTexBg, strIconBg, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        RenderUtility.LoadUITexture(m_kTexIcon, strIconRes, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

    public void SetEnable(bool bEnable)
    {
        // Disabled halves each color channel and keeps alpha at 1.
        Color kColor = bEnable ? Color.white : new Color(0.5f, 0.5f, 0.5f);
        m_kTexBg.color = kColor;
        m_kTexIcon.color = kColor;
    }
}
