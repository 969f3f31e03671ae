using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle screen: the encouragement (drum) panel, the warrior buttons, the skill button and the
/// morale bar. The skill button asks the fighting state to cast the chosen red warrior's skill in
/// the coming round; without enough morale for the skill the request is refused.
/// </summary>
public class UIBattlefield : MonoBehaviour
{
    /// <summary>
    /// Playback speed of the guild battle.
    /// </summary>
    public static float Speed = 1.0f;

    public GameObject m_kEncourageRoot;
    public UILabel m_kEncourageLabel;
    public GameObject m_kSkillCastBtnRoot;
    public GameObject m_kWarriorsBtnRoot;
    public GameObject m_kSkillBtn;
    public UIBattleFieldMoralBar m_kMoraleBar;
    public Transform m_kSkillGuideButton1;
    public Transform m_kSkillGuideButton2;
    public UIEquipmentTriggerInfo m_kEquipTriggerInfo;

    /// <summary>
    /// The red warrior chosen with its button, -1 for none.
    /// </summary>
    public int m_nSelectedWarriorGID = -1;
    public bool bFlagFirstShowBtn;

    void Start()
    {
        if (m_kSkillBtn != null)
            UIEventListener.Get(m_kSkillBtn).onClick += OnSkillBtnClick;
    }

    public void ShowEncourageRoot(bool bShow, int nEncourage, bool bFinished)
    {
        if (m_kEncourageRoot != null)
            m_kEncourageRoot.SetActive(bShow && !bFinished);
        if (m_kEncourageLabel != null)
            m_kEncourageLabel.text = nEncourage.ToString();
    }

    public void ShowSkillCastBtnRoot(bool bShow)
    {
        if (m_kSkillCastBtnRoot != null)
            m_kSkillCastBtnRoot.SetActive(bShow);
    }

    public void ShowWarriorsBtnRoot(bool bShow)
    {
        if (m_kWarriorsBtnRoot == null)
            return;
        m_kWarriorsBtnRoot.SetActive(bShow);
        // The buttons under the root, in their order, stand for the red side's warriors in theirs.
        List<int> kGids = Singleton<SYSBattleSystem>.Instance().GetSideGids(ESide.SIDE_Red);
        UIBattlefieldBtnItem[] arrBtns = m_kWarriorsBtnRoot.GetComponentsInChildren<UIBattlefieldBtnItem>(true);
        for (int i = 0; i < arrBtns.Length; i++)
        {
            arrBtns[i].m_kUIBattlefield = this;
            arrBtns[i].m_nWarriorGID = i < kGids.Count ? kGids[i] : -1;
        }
    }

    public void ShowMoraleBar(bool bShow)
    {
        if (m_kMoraleBar != null)
            m_kMoraleBar.gameObject.SetActive(bShow);
    }

    public Vector3 GetSkillGuideButton1()
    {
        return m_kSkillGuideButton1 != null ? m_kSkillGuideButton1.localPosition : Vector3.zero;
    }

    public Vector3 GetSkillGuideButton2()
    {
        return m_kSkillGuideButton2 != null ? m_kSkillGuideButton2.localPosition : Vector3.zero;
    }

    public void OnSkillBtnClick(GameObject kGo)
    {
        Warrior kCaster = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nSelectedWarriorGID);
        if (kCaster == null || kCaster.GetCommander().GetDeath())
            return;

        SYSBattleSystem.CSVSkillItem kSkill = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(kCaster.GetSkillID());
        if (kSkill == null)
            return;

        // 士气不足不能释放
        if (LogicDllInterface.GetMorale((int)ESide.SIDE_Red) < kSkill.fNeedMorale)
        {
            Singleton<SYSInfoSystem>.Instance().AddUIMessageNotice(ConstString.CostMorale + kSkill.fNeedMorale);
            return;
        }

        if (m_kMoraleBar != null)
            m_kMoraleBar.SetConsum((int)kSkill.fNeedMorale);
        MessageHelper.Broadcast<int>(MessageName.MN_RequestSkillCast, m_nSelectedWarriorGID);
    }
}
