using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tip window: a title and a text, filled from the tables for a skill, passive skill,
/// resource, weapon or recast formula, or given directly. A click on it closes it.
/// </summary>
public class UITip : MonoBehaviour
{
    public UILabel m_kLabelTitle;
    public UILabel m_kLabelContent;
    public GameObject m_kBtnClose;

    void Start()
    {
        if (m_kBtnClose != null)
        {
            UIEventListener.Get(m_kBtnClose).onClick += OnClose;
        }
    }

    public void SetText(string strTitle, string strContent)
    {
        m_kLabelTitle.text = strTitle;
        m_kLabelContent.text = strContent;
    }

    /// <summary>
    /// The skill the card has at its advanced level.
    /// </summary>
    public void SetSkill(Card kCard)
    {
        CSVSkill.Item kSkill = CSVSkill.Instance().GetItem(kCard.SkillId());
        SetText(ConstString.UI_Tips_Skill, kSkill == null ? string.Empty : kSkill.strName + "\n" + kSkill.strDesc);
    }

    public void SetPassiveSkill(int nPassiveSkillId)
    {
        CSVPassiveSkill.Item kSkill = CSVPassiveSkill.Instance().GetItem(nPassiveSkillId);
        SetText(ConstString.UI_Tips_PassiveSkill, kSkill == null ? string.Empty : kSkill.strDesc);
    }

    public void SetItem(int iResClass, int iResType)
    {
        SetText(SYSInfoSystem.Instance().GetResourceName((ERewardType)iResClass, iResType), string.Empty);
    }

    /// <summary>
    /// Lists the equipment types.
    /// </summary>
    public void SetEquipment()
    {
        SetText(ConstString.UI_WarEquipment_Zhanli, string.Join("\n", new string[] {
            ConstString.UI_WarEquipment_Type01, ConstString.UI_WarEquipment_Type02, ConstString.UI_WarEquipment_Type03,
            ConstString.UI_WarEquipment_Type04, ConstString.UI_WarEquipment_Type05 }));
    }

    /// <summary>
    /// The weapon a recast formula makes.
    /// </summary>
    public void SetExclusive(CSVMagicWeaponFormula.Item kFormula)
    {
        CSVMagicWeapon.Item kTarget = kFormula == null ? null : CSVMagicWeapon.Instance().GetItem(kFormula.nTarCsvID);
        SetText(kTarget == null ? string.Empty : kTarget.strName, ConstString.UI_Weapon_Recast01);
    }

    public void SetWeapon(MagicWeapon kWeapon)
    {
        List<string> kDesc = Singleton<SYSMagicWeapon>.Instance().GetWeaponTipDesc(kWeapon);
        SetText(kWeapon.GetName(), string.Join("\n", kDesc.ToArray()));
    }

    public void CloseTip()
    {
        Destroy(gameObject);
    }

    void OnClose(GameObject go)
    {
        CloseTip();
    }
}
