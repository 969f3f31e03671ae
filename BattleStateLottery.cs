/*
 * Battle state that shows the card lottery UI on entry and waits for the MN_BattleLotteryUIClose
 * message. Once the message arrives, the machine moves to the exit state. Leaving unsubscribes and
 * destroys the lottery UI.
 */
using UnityEngine;

/** 抽卡阶段
*/
public class BattleStateLottery : FSMState
{
    bool m_bLotteryFinish;

    public BattleStateLottery(StateID eID, FSMControl kControl) : base(eID, kControl) { }

    public override StateID CheckTransitions()
    {
        // Only OnLotteryFinished sets this flag; until then the state keeps returning its own ID.
        if (m_bLotteryFinish == true)
        {
            return StateID.BT_SID_EXIT;
        }

        return m_eID;
    }

    public override void Update(float fDelta)
    {
    }

    public override void Enter()
    {
        MessageHelper.AddListener( MessageName.MN_BattleLotteryUIClose, OnLotteryFinished );
        Game.Instance().GetBattlefield().ShowBattleLotteryUI();
    }

    public override void Exit()
    {
        MessageHelper.RemoveListener( MessageName.MN_BattleLotteryUIClose, OnLotteryFinished );
        Game.Instance().GetBattlefield().CloseBattleLotteryUI();
    }

    public void OnLotteryFinished()
    {
        m_bLotteryFinish = true;
    }
}
