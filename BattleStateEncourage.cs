/*
 * Battle state shown before fighting: it shows the encourage panel with the current moral value,
 * hides the skill and warrior buttons and loads red-side morale. It moves to fighting after more
 * than five seconds, or at once when there is no moral to spend. Exit restores the buttons.
 */
using UnityEngine;

public class BattleStateEncourage : FSMState
{
    bool m_bGoToNextState = false;
    //time
    float m_fTick = 0.0f;

    public BattleStateEncourage(StateID eID, FSMControl kControl) 
        : base(eID, kControl) 
    {

    }

    public override StateID CheckTransitions()
    {
        if( m_bGoToNextState )
        {
            return StateID.BT_SID_FIGHTING;

        }
        return m_eID;
    }

    public override void Update(float fDelta)
    {
        m_fTick += fDelta;
        // The test is strictly greater: with an fDelta of 0.5, the tenth update reaches exactly
        // 5.0 and only the eleventh (5.5) triggers the switch.
        if( m_fTick > 5f )
        {
            m_bGoToNextState = true;
        }
    }

    public override void Enter()
    {
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowEncourageRoot(true, (int)SYSBattleSystem.Instance().m_fEncourageMoral, false);
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowSkillCastBtnRoot(false);
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowWarriorsBtnRoot(false);

        float fMorale = LogicDllInterface.GetMorale(0);
        Game.Instance().GetBattlefield().GetWarriors().SetMorale(ESide.SIDE_Red, fMorale);
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowMoraleBar(true);

        // Zero or negative moral hides the panel straight away and skips the wait.
        if (SYSBattleSystem.Instance().m_fEncourageMoral <= 0)
        {
            Game.Instance().GetBattlefield().m_kUIBattlefield.ShowEncourageRoot(false, 1, true );
            m_bGoToNextState = true;
        }
        Game.Instance().GetBattlefield().GetAudioLogic().Play();
    }

    public override void Exit()
    {
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowEncourageRoot(false, 1, true);
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowSkillCastBtnRoot(true);
        Game.Instance().GetBattlefield().m_kUIBattlefield.bFlagFirstShowBtn = true;
        Game.Instance().GetBattlefield().m_kUIBattlefield.ShowWarriorsBtnRoot(true);
    }
}
