/*
 * Final battle state: it never transitions. On entry it clears the guild battle's defeated-enemy
 * name after a won guild fight, then broadcasts that the battlefield should be left.
 */
using UnityEngine;

public class BattleStateExit : FSMState
{
    public BattleStateExit(StateID eID, FSMControl kControl)
        : base(eID, kControl)
    {

    }

    public override StateID CheckTransitions()
    {
        return m_eID;
    }

    public override void Update(float fDelta)
    {

    }

    public override void Enter()
    {
        if (SYSGuildBattleSystem.Instance().m_bFighting && SYSBattleSystem.Instance().m_bWin)
        {
            SYSGuildBattleSystem.Instance().m_sDefeatEnemy = string.Empty;
        }

        MessageHelper.Broadcast(MessageName.MN_ExitBattlefield);
    }

    public override void Exit()
    {

    }
}
