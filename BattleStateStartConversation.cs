/*
 * Pauses the battle and marks the start conversation as the current dialog on entry. It moves to
 * encouragement once the task system reports no dialog showing, and leaving resets the dialog
 * state and unpauses.
 */
using UnityEngine;

/** 战斗开始前对话
*/
public class BattleStateStartConversation : FSMState
{
    public BattleStateStartConversation(StateID eID, FSMControl kControl) : base(eID, kControl) { }

    public override StateID CheckTransitions()
    {

        // This is checked on every update, so if no dialog is showing at the first check, the
        // state is left right away.
        if (!Singleton<SYSTaskSystem>.Instance().GetDialogShow())
        {
            return StateID.BT_SID_ENCOURAGE;
        }

        return m_eID;
    }

    public override void Update(float fDelta)
    {
    }

    public override void Enter()
    {
        Singleton<SYSBattleSystem>.Instance().SetCurBattleDialogState(SYSBattleSystem.BATTLE_CONVERSATION.BC_BATTLE_START_CONVERSATION);
        MessageHelper.Broadcast<bool>(MessageName.MN_BattlePause, true);

        Game.Instance().GetBattlefield().BattleEffectCtlr.ActivateBackstage();
    }

    public override void Exit()
    {
        Singleton<SYSBattleSystem>.Instance().SetCurBattleDialogState(SYSBattleSystem.BATTLE_CONVERSATION.BC_NONE);
        MessageHelper.Broadcast<bool>(MessageName.MN_BattlePause, false);
    }
}
