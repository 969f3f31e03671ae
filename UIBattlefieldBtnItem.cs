using UnityEngine;

/// <summary>
/// A warrior's button on the battlefield screen: clicking it makes that warrior the one whose
/// skill the skill button casts, and shows the skill buttons.
/// </summary>
public class UIBattlefieldBtnItem : MonoBehaviour
{
    public UIBattlefield m_kUIBattlefield;
    public int m_nWarriorGID = -1;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnWarriorBtnClick;
    }

    public void OnWarriorBtnClick(GameObject go)
    {
        m_kUIBattlefield.m_nSelectedWarriorGID = m_nWarriorGID;
        m_kUIBattlefield.ShowSkillCastBtnRoot(true);
    }
}
