/*
 * Battle state that starts the opening camera show on entry and stays until the battlefield raises
 * OpeningShowCompletedEvent. It then hands over to the start-of-battle conversation.
 */
using UnityEngine;

/// <summary>
/// 战斗开始，有一个摄像机转圈表演
/// </summary>
public class BattleStateShowAround : FSMState
{
    public BattleStateShowAround(StateID eID, FSMControl kControl) : base(eID, kControl) { }

    public override StateID CheckTransitions()
    {
        if (this.m_bGoToNextState)
        {
            return StateID.BT_SID_BATTLE_START_CONVERSATION;
        }
        return this.m_eID;
    }
    public override void Update(float fDelta)
    {
    }

    public override void Enter()
    {
        EventCenter.Battlefield.OpeningShowCompletedEvent += OnBattlefieldOpeningShowCompleted;
        Game.Instance().GetBattlefield().BattleEffectCtlr.ActivateOpeningShow();
    }
    public override void Exit()
    {
        // Unsubscribing here keeps a later completion event from setting the flag after this state
        // has been left.
        EventCenter.Battlefield.OpeningShowCompletedEvent -= OnBattlefieldOpeningShowCompleted;
    }


    private void OnBattlefieldOpeningShowCompleted()
    {
        m_bGoToNextState = true;
    }
    private bool m_bGoToNextState;
}
