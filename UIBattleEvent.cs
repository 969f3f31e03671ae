/*
 * Fills a battle event panel: each setter writes one widget. The icon is loaded through
 * RenderUtility with an unlit transparent material, and the text, warrior name and skill brief
 * labels are set directly.
 */
using UnityEngine;

public class UIBattleEvent : MonoBehaviour
{
    public UILabel m_kText;
    public UITexture m_kIcon;
    public UILabel m_kName;
    public UILabel m_kSkillBrife;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetIcon(string strTexture)
    {
        RenderUtility.LoadUITexture(m_kIcon, strTexture, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT);
    }

    public void SetText(string strText)
    {
        m_kText.text = strText;
    }
    public void SetWarriorName(string strName)
    {
        m_kName.text = strName;
    }
    
    public void SetSkillBrife(string strBrife)
    {
        m_kSkillBrife.text = strBrife;
    }
}
