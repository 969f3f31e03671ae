using UnityEngine;

/// <summary>
/// The ring under a warrior that marks it as the centre of a skill's targets; its colour tells
/// whether the skill helps (green) or harms (red) the warrior.
/// </summary>
public class SkillTargetCircle : MonoBehaviour
{
    public enum Color
    {
        UNKNOWN,
        GREEN,
        RED,
    }

    public Color m_eColor = Color.UNKNOWN;
    public int m_nRenderQueueOffset;

    public void SetColor(Color eColor, int nRenderQueueOffset)
    {
        m_eColor = eColor;
        m_nRenderQueueOffset = nRenderQueueOffset;
    }
}
