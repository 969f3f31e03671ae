using UnityEngine;

/// <summary>
/// After each round, marks where the skill of the red warrior chosen on the battle screen would
/// land: the centre warrior the battle library names gets a ring, green for a helping skill and red
/// for a harming one. Paused with the fighting.
/// </summary>
public class SkillTargetsUpdater
{
    private bool m_bPaused;

    public void Pause()
    {
        m_bPaused = true;
    }

    public void Resume()
    {
        m_bPaused = false;
    }

    public void Update()
    {
        Battlefield kField = Game.Instance().GetBattlefield();
        if (m_bPaused || kField == null || kField.GetWarriors() == null || kField.m_kUIBattlefield == null)
            return;

        kField.GetWarriors().ClearSkillCircle(ESide.SIDE_Red);
        kField.GetWarriors().ClearSkillCircle(ESide.SIDE_Blue);

        int nCaster = kField.m_kUIBattlefield.m_nSelectedWarriorGID;
        if (nCaster < 0)
            return;

        int nSide = 0, nMask = 0, nCenter = -1, nPositive = 0;
        LogicDllInterface.GetRedSideSkillTagets(nCaster, 0, ref nSide, ref nMask, ref nCenter, ref nPositive);
        if (nCenter < 0 || nPositive == 0)
            return;

        int nMarked = nPositive > 0 ? nCaster : nCenter;
        kField.GetWarriors().SetSkillCircle((ESide)nSide, nMarked, nPositive > 0 ? SkillTargetCircle.Color.GREEN : SkillTargetCircle.Color.RED);
    }
}
