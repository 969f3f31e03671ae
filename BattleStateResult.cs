/*
 * Battle state that waits for the result UI to be closed and then picks the next state. Replays go
 * straight to exit, a won boss battle goes to the activity state, battle types 2 and 7 go to the
 * lottery, and everything else exits. Leaving the state tears down the result UI.
 */
using UnityEngine;

/** 战斗结果显示
*   胜利战斗表演和失败表演
*/
public class BattleStateResult : FSMState
{
    bool m_bShowResultFinished;

    public BattleStateResult(StateID eID, FSMControl kControl) : base(eID, kControl) { }

    public override StateID CheckTransitions()
    {
        if (m_bShowResultFinished == true)
        {
            // The replay check comes first, so a replayed boss win never reaches the activity or
            // lottery states.
            if (Singleton<SYSBattleSystem>.Instance().GetModeRunning(EDllRunMode.RM_REPLAY))
            {
                return StateID.BT_SID_EXIT;
            }
            else
            {
                // 只有打boss胜利才会触发活动
                if( Singleton<SYSBattleSystem>.Instance().GetBattleType() == (int)ArenaType.AT_BOSS && Singleton<SYSBattleSystem>.Instance().m_bWin )
                {
                    return StateID.BT_SID_ACTIVITY;
                }
                else if( Singleton<SYSBattleSystem>.Instance().GetBattleType() == 2 || Singleton<SYSBattleSystem>.Instance().GetBattleType() == 7 )
                {
                    return StateID.BT_SID_LOTTERY;
                }
                else
                {
                    return StateID.BT_SID_EXIT;
                }
            }
        }

        return m_eID;
    }

    public override void Update(float fDelta)
    {
    }

    public override void Enter()
    {
        MessageHelper.AddListener( MessageName.MN_BattleResultUIClose, OnMsgResultUIClose );
    }

    public override void Exit()
    {
        MessageHelper.RemoveListener( MessageName.MN_BattleResultUIClose, OnMsgResultUIClose );
        // CloseBattleResultUI also releases the soldiers, warriors and weather held by the
        // battlefield.
        Game.Instance().GetBattlefield().CloseBattleResultUI();
    }

    void OnMsgResultUIClose()
    {
        m_bShowResultFinished = true;
    }
}
