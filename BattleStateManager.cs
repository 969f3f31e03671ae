/*
 * Builds the battle's state machine once in the constructor, registering nine states with the
 * camera show-around as the default, and advances it through Update. Each state decides its own
 * transitions: show-around leads to the start conversation and then to encouragement, the result
 * state leads to activity, lottery or exit, and lottery leads to exit.
 */
using UnityEngine;

/** 各个动画表演，比如开战表演，凯旋表演，结果显示，战斗过程动画是完全不同的。
*   这里没有使用动态创建
*   Enter通告该引擎开始工作
*   Exit通告该引擎停止工作
*/

public class BattleStateManager : FSMControl
{
    public BattleStateManager()
    {
        BattleStateShowAround kBsShowAround = new BattleStateShowAround(StateID.BT_SID_SHOW_AROUND, this);
        m_kMachine.AddState(kBsShowAround);
        m_kMachine.SetDefaultState(kBsShowAround);

        BattleStateStartConversation kBsStartConversation = new BattleStateStartConversation(StateID.BT_SID_BATTLE_START_CONVERSATION, this);
        m_kMachine.AddState(kBsStartConversation);

        BattleStateEncourage kBsEncourage = new BattleStateEncourage(StateID.BT_SID_ENCOURAGE, this);
        m_kMachine.AddState(kBsEncourage);

        BattleStateFighting kBsFighting = new BattleStateFighting(StateID.BT_SID_FIGHTING, this);
        m_kMachine.AddState(kBsFighting);

        BattleStateEndConversation kBsEndConversation = new BattleStateEndConversation(StateID.BT_SID_BATTLE_END_CONVERSATION, this);
        m_kMachine.AddState(kBsEndConversation);

        BattleStateResult kBsBattleResult = new BattleStateResult(StateID.BT_SID_RESULT, this);
        m_kMachine.AddState(kBsBattleResult);

        BattleStateLottery kBsLottery = new BattleStateLottery(StateID.BT_SID_LOTTERY, this);
        m_kMachine.AddState(kBsLottery);

        BattleStateActivity kBsActivity = new BattleStateActivity(StateID.BT_SID_ACTIVITY, this);
        m_kMachine.AddState(kBsActivity);

        BattleStateExit kBsExit = new BattleStateExit(StateID.BT_SID_EXIT, this);
        m_kMachine.AddState(kBsExit);
    }

    public void Update(float fDelta)
    {
        // Battlefield calls this from its own Update with Time.deltaTime, so the machine advances
        // once per frame after loading finishes.
        m_kMachine.UpdateMachine(fDelta);
    }

 }
