/*
 * Shows one passive skill entry. SetSkillID stores the id, makes the item visible, looks up its
 * CSV row, sets the display name and tints the background by the skill's big type.
 */
using UnityEngine;

public class UICardPassiveSkillItem : MonoBehaviour
{
    public UILabel m_kLabSkillName;
    public UITexture m_kTexBg;
    private int m_kSkillId;

    public void SetSkillID(int nId)
    {
        m_kSkillId = nId;
        // The item is activated before the lookup, so a missing row still leaves it visible, with
        // only an error notice shown.
        gameObject.SetActive(true);
        CSVPassiveSkill.Item kItem = CSVPassiveSkill.Instance().GetItem(nId);
        if (kItem == null)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice("Skill error");
            return;
        }
        m_kLabSkillName.text = Singleton<SYSCardSystem>.Instance().GetPassiveSkillName(nId);
        int nType = kItem.nType;
        int nLevel = kItem.nLevel;

        int nBigType = Singleton<SYSCardSystem>.Instance().GetPassiveSkillBigType(nType);
        if(nBigType == 1)
        {
            m_kTexBg.color = new Color(73.0f/255.0f, 115.0f/255.0f, 163.0f/255.0f, 0.47111112f); 
        }
        else
        {
            m_kTexBg.color = new Color(176.0f / 255.0f, 62.0f / 255.0f, 93.0f / 255.0f, 0.47111112f); 
        }
    }

    public int GetPassiveSkillId()
    {
        return m_kSkillId;
    }
}
