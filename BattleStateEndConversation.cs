/*
 * Battle state for the post-battle dialog: Enter pauses the battle, sets the end-conversation
 * dialog state and greys the camera on a loss. It waits until the task system's dialog is closed,
 * then goes to the result state. Exit shows the result UI with the win flag and star counts, then
 * undoes the pause and the dialog state.
 */
using UnityEngine;

public class BattleStateEndConversation : FSMState
{
    public BattleStateEndConversation(StateID eID, FSMControl kControl) 
        : base(eID, kControl) 
    {

    }

    public override StateID CheckTransitions()
    {
        if ( !SYSTaskSystem.Instance().GetDialogShow())
        {
            return StateID.BT_SID_RESULT;
        }
        return m_eID;
    }

    public override void Update(float fDelta)
    {

    }

    public override void Enter()
    {
        bool bRedSideWin = LogicDllInterface.GetRedSideWin() == 1;

        if( !bRedSideWin )
        {
            GrayscaleEffect grayscaleEffect = Camera.main.GetComponent<GrayscaleEffect>();
            // The grayscale component is optional on the main camera, so it is enabled only when
            // present.
            if (grayscaleEffect)
                grayscaleEffect.enabled = true;
        }

        SYSBattleSystem.Instance().SetCurBattleDialogState( SYSBattleSystem.BATTLE_CONVERSATION.BC_BATTLE_END_CONVERSATION);
        MessageHelper.Broadcast(MessageName.MN_BattlePause, true);
        Game.Instance().GetBattlefield().BattleEffectCtlr.ActivateBackstage();
    }

    public override void Exit()
    {
        int nStars1 = 0, nStars2 = 0, nStars3 = 0;
        bool bRedSideWin = LogicDllInterface.GetRedSideWin() == 1;

        LogicDllInterface.GetBattleStars(ref nStars1, ref nStars2, ref nStars3);

        //开始显示结果
        Game.Instance().GetBattlefield().ShowBattleResultUI( bRedSideWin, nStars1, nStars2, nStars3 );

        SYSBattleSystem.Instance().SetCurBattleDialogState( SYSBattleSystem.BATTLE_CONVERSATION.BC_NONE);
        MessageHelper.Broadcast(MessageName.MN_BattlePause, false);
    }
}
