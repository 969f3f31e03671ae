/*
 * Drives the accumulation-rebate screen. Start reads the current accumulation activity, then
 * builds either a row of step treasure boxes or a single cycle box, and fills the reward grid for
 * box 0. Update re-reads player progress only when the stored data dirty flag changes, but every
 * frame it re-applies box selection, reward greying, grid visibility and the claim notice. Box and
 * reward items report clicks through SetSelectedTreasureBox and SetSelectedRewardIndex, which
 * change the selected box and reward indices that every refresh reads. Claims go out as a game
 * event, and the activity's m_kOnRewarded callback brings up the big card for hero rewards.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIRebate : MonoBehaviour
{
    /// <summary>
    /// Upper bound on treasure boxes built and tracked in kTreasureItems; steps beyond this count
    /// are not shown.
    /// </summary>
    const int MAX_STEP_NUM = 6;
    /// <summary>
    /// Size of the reward item pool; UpdateRewardList indexes it by reward position, so a box is
    /// expected to list no more rewards than this.
    /// </summary>
    const int MAX_REWARD_NUM = 100;
    /// <summary>
    /// Marks that no reward is chosen; WhetherActiveObjBigCard also returns it when no big card
    /// should show.
    /// </summary>
    const int NOT_SELECT_REWARD = -1;
    /// <summary>
    /// Used by _ReplaceAmount to turn a linear count into chapter-section text for the normal and
    /// hell level concerns.
    /// </summary>
    const int CNT_SECTION_PER_CHAPTER = 12;
    /// <summary>
    /// Same split as the constant above, but for the elite level concern.
    /// </summary>
    const int CNT_SECTION_PER_CHALLENGE = 5;

    public GameObject m_kobjBigCard;
    public GameObject m_kobjBigCardAnim;
    /// <summary>
    /// Card view created once in Awake and parented under m_kobjBigCard; it is reused for every
    /// big-card display.
    /// </summary>
    UIRemoteCard m_kRemoteCard;
    public GameObject m_kTextureCardReceived;

    public UIButton m_btnReqReward;
    public UILabel m_kLabelRewardNotice;

    // for cycle type.
    public UIPanel m_kPanelCycle;
    /// <summary>
    /// Target amount for the cycle types, taken from step threshold 0 in Start; it is the divisor
    /// for the progress fraction.
    /// </summary>
    int m_iTotalAmount;
    public UIRebateTreasureBoxItem m_kCycleTreasureItem;
    public UILabel m_kLabelCycleNotice1;
    public UILabel m_kLabelCycleNotice2;
    public UILabel m_kLabelCycleNum1;
    public UILabel m_kLabelCycleNum2;
    public UILabel m_kLabelCycleNum3;
    public UISlider m_kSliderProgressBar;
    public UISprite m_kSliderBar;


    // for step type.
    public UIPanel m_kPanelStep;
    public UILabel m_kLabelStepNotice1;
    public UILabel m_kLabelStepNotice2;
    public GameObject m_kTreasureList;
    public GameObject m_kTreasureItem;
    public UIGrid m_kTreasureGrid;
    public SpringPanel m_kSpringPannel;
    /// <summary>
    /// Step box components indexed by box position; slots beyond the activity's step count stay
    /// null, so the loops check for null.
    /// </summary>
    private UIRebateTreasureBoxItem[] kTreasureItems = new UIRebateTreasureBoxItem[MAX_STEP_NUM ];


    // for reward chosen list
    public UIPanel m_kPanelSelect;
    public UIGrid m_kRewardGridBase;
    public GameObject m_kSelectItem;
    /// <summary>
    /// Pool of reward items grown on demand by UpdateRewardList and never shrunk; slot i always
    /// shows reward i of the selected box.
    /// </summary>
    public UIRebateSelectItem[] m_kRewards_ext = new UIRebateSelectItem[MAX_REWARD_NUM];

    /// <summary>
    /// Currently selected box; in cycle mode it stays 0.
    /// </summary>
    private int               m_iSelectedBoxIndex = 0;
    /// <summary>
    /// Index into the selected box's reward list, or NOT_SELECT_REWARD; reset whenever the box
    /// changes or the big card is dismissed.
    /// </summary>
    private int               m_iSelectedRewardIndex = NOT_SELECT_REWARD;

    //-------------its about declarement-----------------------
    int m_iActivityId;        
    SYSActivityAccumulation m_kActivity;
    /// <summary>
    /// Last seen value of the player data dirty flag; it starts at -1, so the first Update
    /// refreshes progress unless the stored flag is also -1.
    /// </summary>
    int m_iDataDirtyflag = -1;
    //---------------------------------------------------------


    public void RefreshBoxSelectedStatus()
    {

        // Runs every frame from Update, so a box's own click flag is overwritten here; only the
        // box whose index matches m_iSelectedBoxIndex stays highlighted.
        for (int i = 0; i < MAX_STEP_NUM; ++i)
        {
            if (kTreasureItems[i] != null)
            {
                kTreasureItems[i].SetSelected(kTreasureItems[i].m_iBoxIndex == m_iSelectedBoxIndex);
            }
        }
    }


    /// <summary>
    /// Builds the big card view before Start, so SetSelectedRewardIndex and OnRewarded can fill it
    /// later; it sits at -15 on z relative to its parent.
    /// </summary>
    void Awake()
    {
        if (m_kRemoteCard == null)
        {
            m_kRemoteCard = UICardFactory.GetUIRemoteCard();
            UIManager.AddChild(m_kobjBigCard, m_kRemoteCard.gameObject);
            m_kRemoteCard.gameObject.SetActive(true);
            m_kRemoteCard.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, -15f);
        }
    }

    void Start()
    {
        UIManager uiMgr = Singleton<UIManager>.Instance();
        uiMgr.AddTitleToPanel(gameObject, 0, false);

        //initialize data & render module.
        m_iActivityId = Singleton<SYSActivitySystem>.Instance().GetCurrentActivityID();
        SYSAcivityBase objTemp = Singleton<SYSActivitySystem>.Instance().GetAcivity(m_iActivityId);
        SYSActivityAccumulation objActivity = (SYSActivityAccumulation)objTemp;
        // Returns early when no activity is found; m_kActivity then stays unset and none of the
        // handlers below are registered.
        if (objActivity == null)
        {
            return;
        }
        m_kActivity = objActivity;

        List<string> treasureBoxNames = objActivity.GetTreasureBoxNames();

        // Step type gets one box per step, cloned from the m_kTreasureItem template into the grid;
        // any other type uses the single cycle box.
        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_STEP)
        {
            m_kPanelCycle.gameObject.SetActive(false);
            m_kPanelStep.gameObject.SetActive(true);
            int stepNum = objActivity.GetStepNum();
            int i;
            // Clones at most MAX_STEP_NUM boxes; a box with no entry in treasureBoxNames keeps the
            // template's label. Every box shows its arrow here, and the last box's arrow is hidden
            // after the loop.
            for (i = 0; i < stepNum && i < MAX_STEP_NUM; ++i)
            {
                GameObject go = NGUITools.AddChild(m_kTreasureGrid.gameObject, m_kTreasureItem);
                kTreasureItems[i] = go.GetComponent<UIRebateTreasureBoxItem>();
                if (i < treasureBoxNames.Count)
                {
                    kTreasureItems[i].SetBoxName(treasureBoxNames[i]);
                }
                kTreasureItems[i].m_iBoxIndex = i;
                kTreasureItems[i].gameObject.SetActive(true);
                kTreasureItems[i].m_kTexArrows.gameObject.SetActive(true);
            }

            kTreasureItems[i - 1].m_kTexArrows.gameObject.SetActive(false);

            // The template is destroyed once the clones exist.
            GameObject.Destroy(m_kTreasureItem);
        }
        else
        {
            m_kPanelStep.gameObject.SetActive(false);
            m_kPanelCycle.gameObject.SetActive(true);
            // Label 2 gets notice 1 here as the raw format string; _RefreshCycleProgress later
            // replaces it with the formatted balance.
            m_kLabelCycleNotice2.text = objActivity.GetNoticeStr1();
            m_kLabelCycleNotice1.text = objActivity.GetNoticeStr2();
            m_iTotalAmount = objActivity.GetStepThreshold(0);
            m_kLabelCycleNum3.text = objActivity.GetStepThreshold(0).ToString();
            // Labels mark 0, half and the full target under the bar; e.g. a threshold of 100 gives
            // 0, 50 and 100, and integer division makes 101 give 50 as well.
            int iMiddle = objActivity.GetStepThreshold(0) / 2;
            m_kLabelCycleNum2.text = iMiddle.ToString();
            m_kLabelCycleNum1.text = "0";

            m_kCycleTreasureItem.SetBoxName(treasureBoxNames[0]);
            m_kCycleTreasureItem.m_kTexArrows.gameObject.SetActive(false);
            m_kCycleTreasureItem.SetSelected(false);
            m_kCycleTreasureItem.m_iBoxIndex = 0;
        }

        // Both modes start on box 0 with no reward chosen, and the reward grid is filled for that
        // box.
        m_iSelectedBoxIndex = 0;
        m_iSelectedRewardIndex = NOT_SELECT_REWARD;
        UpdateRewardList(0);

        // register some relative events.
        UIEventListener.Get(m_btnReqReward.gameObject).onClick += OnClickReqReward;
        UIEventListener.Get(m_kobjBigCard).onClick += OnClickObjBigCard;
        m_kActivity.m_kOnRewarded += OnRewarded;
    }

    void Update()
    {
        // Compares against the last seen flag, so player data is re-read and box statuses are
        // recomputed only after the accumulation data changes.
        int iDataDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_AccumulationActivityAsset);
        if (m_iDataDirtyflag != iDataDirtyFlag)
        {
            if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_ONCE || m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_DAILY)
            {
                _RefreshCycleProgress();
            }

            if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_STEP)
            {
                _RefreshStepProgress();
            }

            m_iDataDirtyflag = iDataDirtyFlag;
        }


        // These run every frame whatever the flag says, because selection and scrolling change
        // without new player data.
        RefreshBoxSelectedStatus();
        RefreshRewardListGreyStatus();
        RefreshActiveStatus();
        RefreshRewardNotice();
    }

    /// <summary>
    /// Clamps fp to the range 0 to 1 and scales the bar sprite's width, which is 474 units at full;
    /// e.g. 0.5 gives 237.
    /// </summary>
    void SetProgressBarPercent(float fp)
    {
        if (fp > 1.0f)
        {
            fp = 1.0f;
        }

        if (fp < 0.0f)
        {
            fp = 0.0f;
        }

        m_kSliderBar.transform.localScale = new Vector3(474.0f * fp, 20.0f, 1.0f);

    }
    void _RefreshCycleProgress()
    {
        // Returns without changes when the player has no data for this activity.
        sanguoprotocol.AccumulationActivityPlayerData objPlayerData = Singleton<SYSActivitySystem>.Instance().GetAccumulationActivityPlayerDataById(m_iActivityId);
        if (objPlayerData == null)
        {
            return;
        }

        int iCurrentBalance = objPlayerData.iAccumulationAmount;
        int iRewardedTimes = objPlayerData.iRewardedTimes;

        // Once type counts the whole balance, while daily type subtracts one full target per claim
        // already made. E.g. a balance of 250, a target of 100 and 2 claims leave 50, a fraction
        // of 0.5.
        int iCurrentRewarded = iCurrentBalance;

        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_DAILY)
        {
            iCurrentRewarded -= m_iTotalAmount * iRewardedTimes;
        }

        float fPercent = (float)iCurrentRewarded / (float)m_iTotalAmount;
        SetProgressBarPercent(fPercent);

        // The notice shows the whole balance, not just the part counted toward the bar.
        m_kLabelCycleNotice2.text = string.Format(m_kActivity.GetNoticeStr1(),_ReplaceAmount(iCurrentBalance));

        // Once type marks the box received after any past claim; otherwise the box is qualified
        // when the bar is full.
        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_ONCE)
        {
            if (iRewardedTimes == 0)
            {
                if (fPercent < 1.0f)
                {
                    m_kCycleTreasureItem.SetStatus(UIRebateTreasureBoxItem.STATUS.UNQUALIFIED);
                }
                else
                {
                    m_kCycleTreasureItem.SetStatus(UIRebateTreasureBoxItem.STATUS.QUALIFIED);
                }
            }
            else
            {
                m_kCycleTreasureItem.SetStatus(UIRebateTreasureBoxItem.STATUS.RECEIVED);
            }
        }

        // Daily type never shows received here; the box is qualified whenever the amount left
        // after past claims reaches the target.
        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_DAILY)
        {
            if (fPercent < 1.0f)
            {
                m_kCycleTreasureItem.SetStatus(UIRebateTreasureBoxItem.STATUS.UNQUALIFIED);
            }
            else
            {
                m_kCycleTreasureItem.SetStatus(UIRebateTreasureBoxItem.STATUS.QUALIFIED);
            }

        }

    }

    void _RefreshStepProgress()
    {
        sanguoprotocol.AccumulationActivityPlayerData objPlayerData = Singleton<SYSActivitySystem>.Instance().GetAccumulationActivityPlayerDataById(m_iActivityId);
        if (objPlayerData == null)
        {
            return;
        }

        int iCurrentBalance = objPlayerData.iAccumulationAmount;
        // Only the first byte of the flags is read; bit i marks step i as claimed.
        byte rewardedStatus = objPlayerData.byteStepRewardedFlag[0];
        int iCurrentStep = 0;

        // Counts claimed steps from step 0 up to the first unclaimed one. E.g. bits 0 and 1 set
        // and bit 2 clear give 2, so the next target shown is the threshold of step 2.
        for (int i = 0; i < 6 && i < m_kActivity.GetStepNum(); ++i )
        {
            if (!BitOperator.GetBitFlag(rewardedStatus,i))
            {
                break;
            }
            else
            {
                ++iCurrentStep;
            }
        }

        m_kLabelStepNotice1.text = string.Format(m_kActivity.GetNoticeStr1(),_ReplaceAmount(iCurrentBalance));

        // All steps claimed: no next target to show.
        if (iCurrentStep == 6 || iCurrentStep >= m_kActivity.GetStepNum())
        {
            m_kLabelStepNotice2.text = string.Empty;
        }
        else
        {
            int iCurrentThreshold = m_kActivity.GetStepThreshold(iCurrentStep);
            m_kLabelStepNotice2.text = string.Format(m_kActivity.GetNoticeStr2(),_ReplaceAmount(iCurrentThreshold));

        }

        //for i-th step.
        for (int i = 0; i < MAX_STEP_NUM; ++i)
        {
            // Each box is first marked against its own threshold using the balance, then a set
            // claim bit overrides that with received, so a claimed box never shows as qualified.
            if (kTreasureItems[i] != null)
            {
                if (iCurrentBalance >= m_kActivity.GetStepThreshold(i))
                {
                    kTreasureItems[i].SetStatus(UIRebateTreasureBoxItem.STATUS.QUALIFIED);
                }
                else
                {
                    kTreasureItems[i].SetStatus(UIRebateTreasureBoxItem.STATUS.UNQUALIFIED);
                }

                if ( BitOperator.GetBitFlag(rewardedStatus,i ) )
                {
                    kTreasureItems[i].SetStatus(UIRebateTreasureBoxItem.STATUS.RECEIVED);
                }
            }
        }

    }


    /// <summary>
    /// Shows the rewards of one box in the pooled items. Every pool item is hidden first, then slot
    /// i is created if missing, filled from reward i and tagged with index i. The template is
    /// hidden after cloning, the grid is laid out again, and the spring panel is pointed back at
    /// its start position so the list is not left scrolled.
    /// </summary>
    public void UpdateRewardList(int iSelectedBoxIndex)
    {
        int i;
        for (i = 0; i < m_kRewards_ext.Length; i++)
        {
            if (m_kRewards_ext[i] != null)
            {
                m_kRewards_ext[i].gameObject.SetActive(false);
            }
        }
        
        List<SYSActivityAccumulation.Reward> rewards = m_kActivity.GetStepRewardList(iSelectedBoxIndex);
        for (i = 0; i < rewards.Count; i++)
        {
            if (m_kRewards_ext[i] == null)
            {
                GameObject go = NGUITools.AddChild( m_kRewardGridBase.gameObject, m_kSelectItem);
                m_kRewards_ext[i] = go.GetComponent<UIRebateSelectItem>();
            }

            m_kRewards_ext[i].Init(rewards[i].iRewardType, rewards[i].iRewardNum);
            m_kRewards_ext[i].gameObject.SetActive(true);
            m_kRewards_ext[i].m_iRewardIndex = i;
        }

        m_kSelectItem.SetActive(false);

        m_kRewardGridBase.Reposition();

        //reset scrolling position
        m_kSpringPannel.target = new Vector3(10.0f, 3.0f, 0.0f);

        m_kSpringPannel.enabled = true;

    }

    /// <summary>
    /// Closes the rebate full-screen UI.
    /// </summary>
    void OnTitleReturn()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_Rebate);
    }

    /// <summary>
    /// When the box grants a single chosen reward (GetRewardAll false), every item except the
    /// selected one is greyed, and with no selection all of them are greyed. When the box grants
    /// all its rewards, none is greyed.
    /// </summary>
    public void RefreshRewardListGreyStatus()
    {
        if (!m_kActivity.GetRewardAll(m_iSelectedBoxIndex))
        {
            for (int i = 0; i < MAX_REWARD_NUM; ++i)
            {
                if (m_kRewards_ext[i] != null)
                {
                    if (m_kRewards_ext[i].m_iRewardIndex == m_iSelectedRewardIndex)
                    {
                        m_kRewards_ext[i].SetGrey(false);
                    }
                    else
                    {
                        m_kRewards_ext[i].SetGrey(true);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < MAX_REWARD_NUM; ++i)
            {
                if (m_kRewards_ext[i] != null)
                {
                    m_kRewards_ext[i].SetGrey(false);
                }
            }
        }
    }

    /// <summary>
    /// Ignores a click on the box that is already selected; otherwise it clears the reward choice
    /// and rebuilds the grid for the new box.
    /// </summary>
    public void SetSelectedTreasureBox(int iSelectedBoxIndex)
    {
        if (m_iSelectedBoxIndex != iSelectedBoxIndex)
        {
            m_iSelectedRewardIndex = NOT_SELECT_REWARD;
            m_iSelectedBoxIndex = iSelectedBoxIndex;
            UpdateRewardList(iSelectedBoxIndex);
            RefreshRewardNotice();
        }
    }

    /// <summary>
    /// Called when a reward item is clicked. For a single-pick box whose rewards are all hero
    /// cards, the chosen card is also shown large, with animation and sound.
    /// </summary>
    public void SetSelectedRewardIndex(int iRewardIndex)
    {
        m_iSelectedRewardIndex = iRewardIndex;

        int iCardId = WhetherActiveObjBigCard();
        if (iCardId >= 0)
        {
            ActiveBigCard(iCardId,true,false);
        }

        RefreshRewardListGreyStatus();
        RefreshRewardNotice();
    }

    /// <summary>
    /// Runs every frame. Rewards whose world x lies more than 3 units from 0 are deactivated, so
    /// only items near the visible window stay active; the loop stops at the first pool slot not
    /// yet created.
    /// </summary>
    public void RefreshActiveStatus()
    {
        int iRewardOperSize = 0;
        List<SYSActivityAccumulation.Reward> rewards = m_kActivity.GetStepRewardList(m_iSelectedBoxIndex);
        if (rewards == null)
        {
            return;
        }
        iRewardOperSize = rewards.Count;

        for (int i = 0; i < iRewardOperSize; ++i)
        {
            if (m_kRewards_ext[i] == null)
            {
                break;
            }

            float fDistance = Mathf.Abs(m_kRewards_ext[i].gameObject.transform.position.x);

            if (fDistance > 3.0f)
            {
                m_kRewards_ext[i].gameObject.SetActive(false);
            }
            else
            {
                m_kRewards_ext[i].gameObject.SetActive(true);
            }
        }
    }


    public void RefreshRewardNotice()
    {

        // Status defaults to unqualified, which covers any cycle type not handled below.
        UIRebateTreasureBoxItem.STATUS eCurrentStatus = UIRebateTreasureBoxItem.STATUS.UNQUALIFIED;
        bool bAllRewarded = false;
        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_ONCE || m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_DAILY)
        {
            eCurrentStatus = m_kCycleTreasureItem.GetStatus();
            bAllRewarded = m_kActivity.GetRewardAll(0);
        }

        if (m_kActivity.GetCycleType() == SYSActivityAccumulation.CYCLETYPE.CYCLE_TYPE_STEP)
        {
            // In step mode the selected box index must point at a created box in kTreasureItems.
            eCurrentStatus = kTreasureItems[m_iSelectedBoxIndex].GetStatus();
            bAllRewarded = m_kActivity.GetRewardAll(m_iSelectedBoxIndex);
        }

        // A received box shows no button; the notice uses AlreadyRewarded for a single-pick box
        // and AlreadyMailed for a box that grants all rewards.
        if (eCurrentStatus == UIRebateTreasureBoxItem.STATUS.RECEIVED)
        {
            m_btnReqReward.gameObject.SetActive(false);
            m_kLabelRewardNotice.text = !bAllRewarded ? ConstString.AlreadyRewarded : ConstString.AlreadyMailed;
            m_kLabelRewardNotice.gameObject.SetActive(true);
        }

        if (eCurrentStatus == UIRebateTreasureBoxItem.STATUS.UNQUALIFIED)
        {
            m_btnReqReward.gameObject.SetActive(false);
            m_kLabelRewardNotice.text = ConstString.NotQualifiedForReward;
            m_kLabelRewardNotice.gameObject.SetActive(true);
        }
        
        // A qualified reward-all box can be claimed at once; a single-pick box needs a chosen
        // reward before the button appears.
        if (eCurrentStatus == UIRebateTreasureBoxItem.STATUS.QUALIFIED)
        {
            if (bAllRewarded)
            {
                m_btnReqReward.gameObject.SetActive(true);
                m_kLabelRewardNotice.gameObject.SetActive(false);
            }
            else if (m_iSelectedRewardIndex == NOT_SELECT_REWARD)
            {
                m_btnReqReward.gameObject.SetActive(false);
                m_kLabelRewardNotice.text = ConstString.PleaseSelectReward;
                m_kLabelRewardNotice.gameObject.SetActive(true);
            }
            else
            {
                m_btnReqReward.gameObject.SetActive(true);
                m_kLabelRewardNotice.gameObject.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Sends the claim as an activity event with these parameters in order: activity id, 1, box
    /// index and reward index. Nothing local changes here; the screen reacts through OnRewarded and
    /// the data dirty flag.
    /// </summary>
    void OnClickReqReward(GameObject go)
    {

        sanguoprotocol.GameEvent gameEvent = new sanguoprotocol.GameEvent();
        gameEvent.intparam = new List<int>();
        gameEvent.intparam.Add(m_iActivityId);
        gameEvent.intparam.Add(1);
        gameEvent.intparam.Add(m_iSelectedBoxIndex);
        gameEvent.intparam.Add(m_iSelectedRewardIndex);

        Game.Instance().GetNetMsgSender().Send(gameEvent, ProtocolType.CS_ACTIVITY_EVENT);

    }

    /// <summary>
    /// Fills the big card with the given card id and shows it. bPlayerAudio replays the fly-in
    /// animation with a sound and the card's skill voice, and bCardReceived toggles the received
    /// stamp.
    /// </summary>
    void ActiveBigCard(int iCardId, bool bPlayerAudio,bool bCardReceived)
    {
        Card _card = new Card(iCardId, 1, 0);
        m_kRemoteCard.SetReomoteCard(_card);
        m_kobjBigCard.SetActive(true);
        if (bPlayerAudio)
        {
            AudioPlayer.Instance().Play(AUDIO_TYPE.AT_OPEN_UI, "charCreateScene/cardFlyIn", false, 1.0f);
            ResourceMgr.ReplayAnimation(m_kobjBigCardAnim);
            string voiceName = CSVUtility.GetWarriorSkillCastVoice(iCardId);
            AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_NPC, voiceName, false, 1.0f);
        }

        m_kTextureCardReceived.gameObject.SetActive(bCardReceived);
    }

    /// <summary>
    /// Dismissing the big card also clears the reward choice, so on the next frame a single-pick
    /// box greys every item and hides the claim button.
    /// </summary>
    void OnClickObjBigCard(GameObject go)
    {
        m_iSelectedRewardIndex = NOT_SELECT_REWARD;
        m_kobjBigCard.SetActive(false);
    }

    /// <summary>
    /// Moves the selection to the claimed box and reward, then shows the big card silently with the
    /// received stamp when that reward is a hero card.
    /// </summary>
    void OnRewarded(int iStep, int iRewardIndex)
    {
        m_iSelectedBoxIndex = iStep;
        m_iSelectedRewardIndex = iRewardIndex;

        int iCardId = WhetherActiveObjBigCard();
        if (iCardId >= 0)
        {
            ActiveBigCard(iCardId,false,true);
        }
    }

    /// <summary>
    /// Returns the card id, taken from the reward's iRewardNum, of the selected reward when every
    /// reward of the selected box is a hero card and the box grants one choice; otherwise it
    /// returns NOT_SELECT_REWARD.
    /// </summary>
    int WhetherActiveObjBigCard()
    {
        List<SYSActivityAccumulation.Reward> stepRewardList = m_kActivity.GetStepRewardList(m_iSelectedBoxIndex);
        int iRewardKindNum = 0;
        foreach (SYSActivityAccumulation.Reward r in stepRewardList)
        {
            if (r.iRewardType == (int)ERewardType.REWARDTYPE_HERO)
            {
                ++iRewardKindNum;
            }
        }

        if (iRewardKindNum == stepRewardList.Count && !m_kActivity.GetRewardAll(m_iSelectedBoxIndex))
        {
            return stepRewardList[m_iSelectedRewardIndex].iRewardNum;
        }
        else
        {
            return NOT_SELECT_REWARD;
        }
    }

    /// <summary>
    /// Removes the reward callback added in Start; the click listeners stay on their objects.
    /// </summary>
    void OnDisable()
    {
        if (m_kActivity != null)
        {
            m_kActivity.m_kOnRewarded -= OnRewarded;
        }
    }

    /// <summary>
    /// Formats an amount for the notices. Level concerns read it as a zero-based count of sections:
    /// normal and hell use 12 per chapter, so 25 becomes 3-2, and elite uses 5, so 7 becomes 2-3.
    /// Any other concern prints the plain number.
    /// </summary>
    string _ReplaceAmount(int iAmount)
    {
        if (m_kActivity.GetConcernType() == SYSActivityAccumulation.CONCERNTYPE.CONCERN_TYPE_LVLHELL || m_kActivity.GetConcernType() == SYSActivityAccumulation.CONCERNTYPE.CONCERN_TYPE_LVLNORMAL)
        {
            int iChapter = iAmount / CNT_SECTION_PER_CHAPTER + 1;
            int iSection = (iAmount % CNT_SECTION_PER_CHAPTER) + 1;
            string strProcess = iChapter.ToString() + "-" + iSection.ToString();
            return strProcess;
        }
        else if (m_kActivity.GetConcernType() == SYSActivityAccumulation.CONCERNTYPE.CONCERN_TYPE_LVLELITE)
        {
            int iChapter = iAmount / CNT_SECTION_PER_CHALLENGE + 1;
            int iSection = (iAmount % CNT_SECTION_PER_CHALLENGE) + 1;
            string strProcess = iChapter.ToString() + "-" + iSection.ToString();
            return strProcess;
        }

        return iAmount.ToString();
    }

}
