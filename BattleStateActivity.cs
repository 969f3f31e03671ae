/*
 * Battle state that shows the reward UI for the current activity and waits for it to finish before
 * moving to the exit state. Enter subscribes to the finish message and picks a UI by the
 * activity's type. Exit unsubscribes and, for type 1, clears that activity's data.
 * CheckTransitions looks only at m_bActivityFinish.
 */
using UnityEngine;

public class BattleStateActivity : FSMState
{
    private bool m_bActivityFinish = false;

    public BattleStateActivity(StateID eID, FSMControl kControl) 
        : base(eID, kControl) 
    {

    }

    // This function checks whether your current conditions allow for a transition to a new state
    public override StateID CheckTransitions()
    {
        if (m_bActivityFinish)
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
        // The listener is subscribed before any early return, so Exit's RemoveListener always has
        // a matching subscription.
        MessageHelper.AddListener(MessageName.MN_BattleActivityFinish, OnActivityFinish);
        int nActivityID = SYSBattleSystem.Instance().GetActivityID();
        CSVActivity.Item kActivityItem = CSVActivity.Instance().GetItem(nActivityID);
        if (kActivityItem == null)
        {
            // An unknown activity ID ends the state on the next CheckTransitions without showing
            // any UI.
            m_bActivityFinish = true;
            return;
        }
        if (kActivityItem.nType == 1)//ateRich
        {
            UIManager.Instance().ShowRichCardUI();
        }
        else if (kActivityItem.nType == 2)//gold
        {
            GameObject obj = UIManager.Instance().ShowGoldCardUI();
            UIActivityGoldCard kActivityGoldCard = obj.GetComponent<UIActivityGoldCard>();
            kActivityGoldCard.SetActivityID(nActivityID);
            kActivityGoldCard.SetResult();
        }
        else if (kActivityItem.nType == 5) //历练
        {
            // Type 5 shows nothing and finishes at once; types not matched here show nothing and
            // wait for MN_BattleActivityFinish.
            m_bActivityFinish = true;
        }
        else if (kActivityItem.nType == 17)
        {
            UIManager.Instance().ShowUI(FULLSCREENUI.UI_Activity_Equipment_Finish);
        }
        else if(kActivityItem.nType == 5808)
        {
            //自选金色卡牌
            GameObject obj = UIManager.Instance().ShowCRGoldCardUI();
            UIActivityCRGoldCard kActivityGoldCard = obj.GetComponent<UIActivityCRGoldCard>();
            kActivityGoldCard.SetActivityID(nActivityID);
            kActivityGoldCard.SetResult();
        }
    }

    public override void Exit()
    {
        int nActivityID = SYSBattleSystem.Instance().GetActivityID();

        CSVActivity.Item kActivityItem = CSVActivity.Instance().GetItem(nActivityID);
        if (kActivityItem != null && kActivityItem.nType == 1)
        {
            // The cast expects a type-1 activity to be held as SYSAcivityRichCard; any other
            // object would make it throw InvalidCastException.
            SYSAcivityRichCard kSysAcivityRichCard = (SYSAcivityRichCard)SYSActivitySystem.Instance().GetAcivity(nActivityID);
            kSysAcivityRichCard.Clear();
        }
        MessageHelper.RemoveListener(MessageName.MN_BattleActivityFinish, OnActivityFinish);
    }

    public void OnActivityFinish()
    {
        m_bActivityFinish = true;
    }
}
