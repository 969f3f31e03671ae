/*
 * Plays a server-supplied battle result as the fighting state of a battle state machine. Each
 * Update adds elapsed time to an accumulator, and once it passes FIXED_FRAME_TIME, setFrameData
 * walks the actions of the current result frame and sends each to a handler by action type. Skill
 * casts and some deaths stop that walk partway so their presentation can play; the saved action
 * index lets the next unpaused tick carry on from there. When a frame is done, the logic library
 * is told to advance a round, passing any queued red-side skill request, and the battle system is
 * asked to receive the result. checkFinished waits for the logic's finished flag, a Win action and
 * a short real-time delay before CheckTransitions moves on to the end conversation.
 */
using UnityEngine;
using sanguoprotocol;              // using SCBattleResult.Action and so on.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

/// <summary>
/// 战斗状态
/// </summary>
public class BattleStateFighting : FSMState
{
    /// <summary>
    /// Playback period in seconds between logic rounds. Move actions also use it as the duration
    /// passed to CommanderGoto.
    /// </summary>
    private const float FIXED_FRAME_TIME = 0.2f;

    /// <summary>
    /// Set by Pause and cleared by Resume; while it is set, Update skips playback and the finish
    /// check.
    /// </summary>
    private bool m_bPaused = false;
    /// <summary>
    /// Round index read back from the logic library after each advance, then broadcast as
    /// MN_BattleFrameChanged.
    /// </summary>
    private int m_nCurFrameIndex = 0;
    /// <summary>
    /// Position in the current frame's action list to resume from after an FPS_EVENT_BREAK. It is
    /// reset to 0 once a frame is fully walked.
    /// </summary>
    private int m_nCurActionIndex = 0;
    /// <summary>
    /// Seconds gathered toward the next round, scaled by UIBattlefield.Speed during guild battles.
    /// It is cleared only when a frame is fully processed.
    /// </summary>
    private float m_fFrameTimeAccumulate = 0;
    private bool m_bBattleFinished = false;

    /// <summary>
    /// Set once the logic library reports the battle finished. From then on checkFinished waits for
    /// a winner and the delay instead of polling again.
    /// </summary>
    private bool m_bDeferredFinishing = false;      // 延迟结束
    /// <summary>
    /// Set by the first Win action. Without it, a deferred finish never completes.
    /// </summary>
    private bool m_bOneWinned = false;              // 某个单位赢了
    /// <summary>
    /// True between a PKStart and a PKEnd action. OnPKFinished ignores the message unless this is
    /// set.
    /// </summary>
    private bool m_bPKStart = false;                // 单挑战斗开始
    /// <summary>
    /// Real time counted after a deferred finish has a winner; the state ends once it reaches 1.5
    /// seconds.
    /// </summary>
    private float m_fDefferredTick = 0;             // 延迟结束连续时间

    /// <summary>
    /// Global ID of the red unit the player asked to cast with during this round. -1 means no
    /// request; it is sent with GoNextRound and then cleared.
    /// </summary>
    private int m_nRedSkillCaster = -1;             // 红方主动放技能的单位

    /// <summary>
    /// 战斗帧数据处理状态
    /// </summary>
    public enum FRAME_PROCESS_STATE
    {
        FPS_FINISHED = 0,                           // 定帧数据处理完成
        FPS_EVENT_BREAK = 1,                        // 中断，需2帧之间时间用于表现
    }
    //--------------------------------------------------
    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="eID"></param>
    /// <param name="kControl"></param>
    public BattleStateFighting(StateID eID, FSMControl kControl) : base(eID, kControl)
    {
    }
    
    /// <summary>
    /// Checks the transitions.
    /// </summary>
    /// <returns>The transitions.</returns>
    public override StateID CheckTransitions()
    {
        // Set only by checkFinished, after the deferred delay; until then the machine stays in
        // this state.
        if (m_bBattleFinished)
        {
            return StateID.BT_SID_BATTLE_END_CONVERSATION;
        }
        return m_eID;
    }

    /// <summary>
    /// Update the specified fDelta.
    /// </summary>
    /// <param name="fDelta">F delta.</param>
    public override void Update(float fDelta)
    {
        // No accumulation happens while paused, so time spent paused does not count toward the
        // next round.
        if (m_bPaused)
            return;

        //====================
        updateBattleRound(fDelta);
    }

    /// <summary>
    /// Enter this state.
    /// </summary>
    public override void Enter()
    {
        // These listeners are removed in OnDestroy, once the battle is left: the end conversation
        // still pauses the warriors through MN_BattlePause.
        MessageHelper.AddListener<bool>(MessageName.MN_BattlePause, OnMsgBattlePause);
        // Only the first skill request in each round is kept; see OnMSGRequestCastSkill.
        MessageHelper.AddListener<int>(MessageName.MN_RequestSkillCast, OnMSGRequestCastSkill);
        MessageHelper.AddListener(MessageName.MN_BattlePKFinish, OnPKFinished);
        MessageHelper.AddListener(MessageName.MN_ExitBattlefield, OnDestroy);


        //-------------------------------

        Game.Instance().GetBattlefield().ShowUIEffectKaizhan();

        GetBattlefield().BattleEffectCtlr.ActivateNormal();
    }

    /// <summary>
    /// Exit this state.
    /// </summary>
    public override void Exit()
    {
        // 发送帧动作到服务器
        Singleton<SYSBattleSystem>.Instance().SendRealBattleInfo();
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        // Mirrors the four registrations made in Enter. It runs on MN_ExitBattlefield, not on
        // Exit, so pause messages still reach this state after it is left.
        MessageHelper.RemoveListener<bool>(MessageName.MN_BattlePause, OnMsgBattlePause);
        MessageHelper.RemoveListener<int>(MessageName.MN_RequestSkillCast, OnMSGRequestCastSkill);
        MessageHelper.RemoveListener(MessageName.MN_BattlePKFinish, OnPKFinished);
        MessageHelper.RemoveListener(MessageName.MN_ExitBattlefield, OnDestroy);
    }

    /// <summary>
    /// Gets战场.
    /// </summary>
    /// <returns>The battlefield.</returns>
    private Battlefield GetBattlefield()
    {
        return Game.Instance().GetBattlefield();
    }

    /// <summary>
    /// Pause this instance.
    /// </summary>
    public void Pause()
    {
        // Stops this state's playback, the skill target updater and the warriors together, and
        // flags the battlefield as paused for other readers.
        m_bPaused = true;

        //----------------------------
        GetBattlefield().m_kSkillTargetsUpdater.Pause();
        GetBattlefield().GetWarriors().Pause();

        GetBattlefield().m_bFightingIsPausing = true;
    }

    /// <summary>
    /// Resume this instance.
    /// </summary>
    public void Resume()
    {
        m_bPaused = false;

        //----------------------------
        GetBattlefield().m_kSkillTargetsUpdater.Resume();
        GetBattlefield().GetWarriors().Resume();

        GetBattlefield().m_bFightingIsPausing = false;
    }

    /// <summary>
    /// Updates the battle round.
    /// </summary>
    /// <param name="fDelta">F delta.</param>
    private void updateBattleRound(float fDelta)
    {
        // In guild battles the UI speed multiplier scales playback. For example, at Speed 2 a 0.05
        // s tick adds 0.1 s, so a round is reached in about half the ticks.
        if (Singleton<SYSGuildBattleSystem>.Instance().m_bFighting)
        {
            m_fFrameTimeAccumulate += UIBattlefield.Speed * fDelta;
        }
        else
        {
            m_fFrameTimeAccumulate += fDelta;
        }

        // The check is strictly greater than. At 60 fps (about 0.0167 s per tick) and speed 1, the
        // 13th tick brings the total to about 0.217 and triggers processing.
        if (m_fFrameTimeAccumulate > FIXED_FRAME_TIME)
        {
            // After a break the accumulator still holds more than FIXED_FRAME_TIME. The next
            // unpaused Update therefore calls setFrameData again right away and resumes from
            // m_nCurActionIndex.
            FRAME_PROCESS_STATE eState = setFrameData();

            // A frame counts as finished even when the result or its frames are missing, so the
            // logic still advances a round in that case.
            if (eState == FRAME_PROCESS_STATE.FPS_FINISHED)
            {
                // Any time beyond the threshold is dropped rather than carried over.
                m_fFrameTimeAccumulate = 0;

                // 回合推进
                LogicDllInterface.GoNextRound(m_nRedSkillCaster);
                // The logic is stepped before the result is received. The next tick plays whatever
                // result the battle system holds at that point.
                Singleton<SYSBattleSystem>.Instance().RecieveBattleResult();

                m_nCurFrameIndex = LogicDllInterface.GetCurResolvedRound();
                MessageHelper.Broadcast<int>(MessageName.MN_BattleFrameChanged, m_nCurFrameIndex);

                // Skill targets are refreshed only after a round has been advanced.
                _checkSkillTargets();
                // The pending request is cleared only after GoNextRound has used it, so a request
                // made mid-round goes with the next advance.
                m_nRedSkillCaster = -1;
            }
        }


        // Runs every unpaused tick, even when no round was processed, so the deferred delay keeps
        // counting.
        checkFinished();
    }

    /// <summary>
    /// Checks the finished.
    /// </summary>
    private void checkFinished()
    {
        // After finishing, nothing more is checked and the result is set only once.
        if (m_bBattleFinished)
        {
            return;
        }

        // Two phases. First the logic's finished flag is polled; once it is seen, the code waits
        // for a Win action and then for 1.5 s of real time.
        if (m_bDeferredFinishing)
        {
            // While no Win action has arrived, the delay does not start counting.
            if (!m_bOneWinned)
                return;

            // This uses Time.deltaTime rather than the fDelta passed in, so the 1.5 s wait ignores
            // the UI speed multiplier. It still only counts on unpaused ticks.
            m_fDefferredTick += UnityEngine.Time.deltaTime;
            if (m_fDefferredTick < 1.5f)
                return;

            // Setting this makes CheckTransitions switch to the end conversation state.
            m_bBattleFinished = true;

            Singleton<SYSBattleSystem>.Instance().UpdateBattleState();

            // The result is red only when the logic returns exactly 1; any other value is recorded
            // as a blue win.
            if (LogicDllInterface.GetRedSideWin() == 1)
            {
                Game.Instance().GetBattlefield().SetBattleResult(EBattleResult.BR_RedSideWin);
            }
            else
            {
                Game.Instance().GetBattlefield().SetBattleResult(EBattleResult.BR_BlueSideWin);
            }
        }
        else
        {
            if (LogicDllInterface.GetBattleFinished() == 1)
            {
                m_bDeferredFinishing = true;
            }
        }
    }

    /// <summary>
    /// 取得一帧数据
    /// </summary>
    private FRAME_PROCESS_STATE setFrameData()
    {
        // With no result to play, the frame is reported done, and the caller advances the round
        // anyway.
        if (Singleton<SYSBattleSystem>.Instance().m_kBattleResult == null)
        {
            return FRAME_PROCESS_STATE.FPS_FINISHED;
        }

        // Only the frame at index 0 of the current result is ever read.
        int nRound = 0;

        if (Singleton<SYSBattleSystem>.Instance().m_kBattleResult != null)
        {
            if (Singleton<SYSBattleSystem>.Instance().m_kBattleResult.frames != null)
            {
                if (Singleton<SYSBattleSystem>.Instance().m_kBattleResult.frames.Count == 0)
                {
                    Debug.LogError(" frame count = 0");
                    return FRAME_PROCESS_STATE.FPS_FINISHED;
                }
            }
            else
            {
                Debug.LogError("frames = null");
                return FRAME_PROCESS_STATE.FPS_FINISHED;
            }


            // This may be null; the check for that comes after the attributes are applied.
            List<SCBattleResult.Action> kActions = Singleton<SYSBattleSystem>.Instance().m_kBattleResult.frames[nRound].actions;

            // Per-unit force, intelligence and morale are applied at the start of every call,
            // including calls that resume after a break.
            setWarriorsAttributes(Singleton<SYSBattleSystem>.Instance().m_kBattleResult.frames[nRound]);
            //------------------------------------
            if (kActions == null)
            {
                m_nCurActionIndex = 0;
                return FRAME_PROCESS_STATE.FPS_FINISHED;
            }

            int nCount = kActions.Count;
            // The walk starts at the saved index, so actions before a break are not replayed.
            for (int i = m_nCurActionIndex; i < nCount; ++i)
            {
                if (kActions[i] == null)
                {
                    continue;
                }
                // Action types not matched by any branch are skipped silently.
                if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Format)
                {
                    continue;
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_EquipPlace)
                {
                    setEquipment(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_EquipTrigger)
                {
                    setEquipmentTrigger(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_EquipEffect)
                {
                    setEquipmentEffect(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Idle)
                {                 
                    // The group action is set to move before Idle is called on the same warrior.
                    GetBattlefield().GetWarriors().GetWarriorByGlobalID(kActions[i].warriorID).SetAction(Warrior.eGroupAction.GA_MOVE);
                    GetBattlefield().GetWarriors().GetWarriorByGlobalID(kActions[i].warriorID).Idle();
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Move)
                {
                    // The server's posx and posy map to the world X and Z axes, with height 0.
                    Vector3 kDir = new Vector3(kActions[i].posx, 0, kActions[i].posy);
                    GetBattlefield().GetWarriors().GetWarriorByGlobalID(kActions[i].warriorID).CommanderGoto(kDir, FIXED_FRAME_TIME);
                    GetBattlefield().GetWarriors().GetWarriorByGlobalID(kActions[i].warriorID).SetAction(Warrior.eGroupAction.GA_MOVE);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Attack)
                {
                    setAttack(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_SkillCast)
                {
                    setSkillCast(kActions[i]);

                    // The cast is handled before the break. The next call resumes at the action
                    // after it.
                    m_nCurActionIndex = i + 1;
                    return FRAME_PROCESS_STATE.FPS_EVENT_BREAK; // 战斗播放暂停，由CameraController决定战斗在什么时候继续
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Dead)
                {
                    // Only deaths that start a death presentation cause a break; units whose
                    // military type is ordered after MT_Carriage keep the walk going.
                    if (setDead(kActions[i]))
                    {
                        m_nCurActionIndex = i + 1;
                        return FRAME_PROCESS_STATE.FPS_EVENT_BREAK; // 战斗播放暂停
                    }
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Cure)
                {
                    setCure(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Win)
                {
                    setWin(kActions[i]);
                }
                else if ((int)SCBattleResult.ActionType.ActionType_PKStart == kActions[i].actionType)
                {
                    setPKStart(kActions[i]);
                }
                else if ((int)SCBattleResult.ActionType.ActionType_PKEnd == kActions[i].actionType)
                {
                    setPKEnd(kActions[i]);
                }
                else if (kActions[i].actionType == (int)SCBattleResult.ActionType.ActionType_Passive)
                {
                    setPassive(kActions[i]);
                }              
            }

            // The frame has been fully walked, so the next frame starts from its first action.
            m_nCurActionIndex = 0;

        }

        return FRAME_PROCESS_STATE.FPS_FINISHED;
    }

    /// <summary>
    /// 设置1个攻击者攻击到多个敌人（各自受击不一样）
    /// </summary>
    /// <param name="kAction"></param>
    private void setAttack(SCBattleResult.Action kAction)
    {
        // actionValue carries the damage type, which selects the attack branch and animation
        // below.
        EDamageType eDamgeType = (EDamageType)kAction.actionValue;
        Warrior kAttacker = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);

        if (kAttacker == null)
        {
            return;
        }

        // The branches differ in group action, victim reaction and the hit flag passed as the
        // third argument to HpChangeDecrese.
        if (eDamgeType == EDamageType.DT_Tuji)
        {
            kAttacker.SetAction(Warrior.eGroupAction.GA_TUJI);
            // The knockback direction for each victim is taken from the attacker's commander
            // position to the victim's commander position.
            Vector3 k1 = kAttacker.GetCommander().GetPos();

            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                Warrior kVictim = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID);

                if (kVictim == null)
                {
                    Debug.LogError("cant find victim");
                    continue;
                }

                // detailValue is negated before being passed to HpChangeDecrese, in every branch
                // of this method.
                kVictim.HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, true);

                Vector3 k2 = kVictim.GetCommander().GetPos() - k1;
                kVictim.SetSufferTuji(k2.normalized);
            }

            //----------------------------------
            GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID).PlayAttackEffect(EDamageType.DT_Tuji);
        }
        else if (eDamgeType == EDamageType.DT_Yingji)
        {
            kAttacker.SetAction(Warrior.eGroupAction.GA_YINGJI);

            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                Warrior kVictim = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID);

                if (kVictim == null)
                {
                    continue;
                }

                kVictim.HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, true);
                kVictim.SetSufferYingji();
            }

            //----------------------------------
            GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID).PlayAttackEffect(EDamageType.DT_Yingji);
        }
        else if (eDamgeType == EDamageType.DT_Qiangjian)
        {
            kAttacker.SetAction(Warrior.eGroupAction.GA_QIANGJIAN);

            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                Warrior kVictim = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID);

                if (kVictim == null)
                {
                    continue;
                }

                kVictim.HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, true);
            }

            //----------------------------------
            GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID).PlayAttackEffect(EDamageType.DT_Qiangjian);
        }
        else if (eDamgeType == EDamageType.DT_Guanchuansheji)
        {
            kAttacker.SetAction(Warrior.eGroupAction.GA_GUANSHE);

            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                Warrior kVictim = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID);

                if (kVictim == null)
                {
                    continue;
                }

                kVictim.HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, true);
            }

            //----------------------------------
            GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID).PlayAttackEffect(EDamageType.DT_Guanchuansheji);
        }
        else if (eDamgeType == EDamageType.DT_Sheji)
        {
            if (kAction.targetWarriors == null)
            {
                Debug.LogError("SHE_JI error !!");
                return;
            }

            // Military types not listed here fall back to the archer shooting action.
            if (kAttacker.GetData().m_eMiliType == EMiliType.MT_GongBing)
            {
                kAttacker.SetAction(Warrior.eGroupAction.GA_GONGBING_SHEJI);
            }
            else if (kAttacker.GetData().m_eMiliType == EMiliType.MT_Tower)
            {
                kAttacker.SetAction(Warrior.eGroupAction.GA_TOWER_SHEJI);
            }
            else if (kAttacker.GetData().m_eMiliType == EMiliType.MT_Turret)
            {
                kAttacker.SetAction(Warrior.eGroupAction.GA_TURRET_SHEJI);
            }
            else
            {
                kAttacker.SetAction(Warrior.eGroupAction.GA_GONGBING_SHEJI);
            }
            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID).HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, false);

                Vector3 kVictimPos = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID).GetCommander().GetPos();
                kAttacker.SetLongDistanceAttackTarget(kVictimPos);
            }
        }
        else if (eDamgeType == EDamageType.DT_Hand2Hand)
        {
            if (kAction.targetWarriors == null)
            {
                Debug.LogError("HADND_2_HAND error !!");
                return;
            }
            kAttacker.SetAction(Warrior.eGroupAction.GA_HAND2HAND_ATTACK);
            // The first target is the default. It is replaced by the last listed victim whose
            // military type is ordered after MT_Carriage. Example: targets [infantry A, tower B]
            // give nTarget = B and bTargetTower = true.
            int nTarget = kAction.targetWarriors[0].targetID;
            bool bTargetTower = false;

            for (int j = 0; j < kAction.targetWarriors.Count; ++j)
            {
                Warrior kVictim = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID);
                if (kVictim != null)
                {
                    kVictim.HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, false);
                    if (kVictim.GetData().m_eMiliType > EMiliType.MT_Carriage)
                    {
                        nTarget = kVictim.GetGlobalIndex();
                        bTargetTower = true;
                    }
                }
            }

            // The tower flag and the chosen target are set after all listed victims have taken
            // damage.
            kAttacker.SetTargetTower(bTargetTower);
            kAttacker.GetAttackTargetMgr().SetTargetWarrior(nTarget);
        }
        else if ((int)eDamgeType > (int)EDamageType.DT_FirstSkill && (int)eDamgeType < (int)EDamageType.DT_AfterFirstSkill
            || (int)eDamgeType > (int)EDamageType.DT_FirstSkillRemote && (int)eDamgeType < (int)EDamageType.DT_AfterFirstSkillRemote)
        {
            // The damage type falls strictly inside one of two skill ranges. Damage is applied
            // only for targets whose skill entry resolves, and the third argument is true when
            // that entry's nLifeRound is 0.
            if (kAction.targetWarriors != null)
            {
                for (int j = 0; j < kAction.targetWarriors.Count; ++j)
                {
                    // The skill is looked up by the attacker's own skill ID plus the target's
                    // nSkillIndex, not by an ID carried in the action.
                    SYSBattleSystem.SkillItem kItem = Singleton<SYSBattleSystem>.Instance().GetSkill(kAttacker.GetSkillID(), kAction.targetWarriors[j].nSkillIndex);

                    if (kItem != null)
                    {
                        GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID).HpChangeDecrese(-kAction.targetWarriors[j].detailValue, eDamgeType, kItem.nLifeRound == 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 单位刷新显示表现
    /// Sets the passive.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setPassive(SCBattleResult.Action kAction)
    {
        // actionValue is a passive skill ID. A missing caster or an unknown skill drops the
        // action.
        Warrior caster = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (caster == null)
        {
            return;
        }

        //---------------------------
        CSVPassiveSkill.Item kItem = CSVPassiveSkill.Instance().GetItem(kAction.actionValue);
        if (kItem == null)
        {
            return;
        }

        //----------------------------
        SCBattleResult.Action.TargetDetail kTargetDetail = kAction.targetWarriors[0]; //一次只有1个被动技能
        // Only the first target entry is read.
        Warrior target = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kTargetDetail.targetID);
        // These two passive types set flags on the target's data; every passive type then gets its
        // effect added below.
        if (kItem.nType == (int)EPassiveSkill.ES_ArmorSplit)  //韧性
        {
            target.GetData().m_bCritDamage = true;
        }
        else if (kItem.nType == (int)EPassiveSkill.ES_Cureless) //棱盾
        {
            target.GetData().m_bChidun = true;

        }

        // The target's detailValue is rounded down by the int cast before it is passed to the
        // passive effect manager.
        GetBattlefield().GetPassiveSkillFxManager().AddPassiveSkillFx(kTargetDetail.targetID, (int)kTargetDetail.detailValue, (EPassiveSkill)kItem.nType, kItem.nPostion, kItem.nDirection, 10.0f);
    }

    /// <summary>
    /// 设置技能施法（战斗暂停）
    /// Sets the skill cast.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setSkillCast(SCBattleResult.Action kAction)
    {
        // The caller breaks the frame after this call returns, including the early returns here.
        Warrior kCaster = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (kCaster == null)
        {
            return;
        }

        if (kAction.targetWarriors == null)
        {
            Debug.LogError("skill id = " + kAction.actionValue);
            return;
        }

        // Order matters: the presentation starts first, then attribute deltas are stored, skill
        // effects are queued for each target, buff text is queued, and the skill sound plays.
        GetBattlefield().BattleEffectCtlr.ActivateSkillCast(kAction.actionValue, kAction.warriorID, kCaster.GetName(), kCaster.GetCommander().GetPos(), kCaster.GetCardTexture(), kAction.targetWarriors);
        _saveWeakenStrenthenValue2Warrior(kAction.actionValue, kAction.warriorID, kAction.targetWarriors);
        prepareSkillFx(kAction);
        prepareSkillBuff(kAction);

        Game.Instance().GetBattlefield().GetAudioLogic().PlaySkill(kAction.warriorID);
    }

    /// <summary>
    /// Works out how much a strengthen or weaken skill changed each target's force and
    /// intelligence, from the values now in the logic library, and stores the deltas on the warrior
    /// data with their dirty counters bumped.
    /// </summary>
    private void _saveWeakenStrenthenValue2Warrior(int nSkillID, int nCasterGID, List<SCBattleResult.Action.TargetDetail> lTargetDetail)
    {
        if (lTargetDetail == null)
        {
            return;
        }
        foreach (SCBattleResult.Action.TargetDetail kTarget in lTargetDetail)
        {
            SYSBattleSystem.SkillItem kSkillItem = Singleton<SYSBattleSystem>.Instance().GetSkill(nSkillID, kTarget.nSkillIndex);
            if (kSkillItem == null)
                continue;
            int nType = kSkillItem.nType;
            ESkillTypeBit eBit = ESkillTypeBit.STB_None;
            // When a skill has both bits, it is treated as a strengthen.
            if (SanguoDef.HasBit(nType, ESkillTypeBit.STB_Strenthen) )  
            {
                eBit = ESkillTypeBit.STB_Strenthen;
            }
            else if (SanguoDef.HasBit(nType, ESkillTypeBit.STB_Weaken))
            {
                eBit = ESkillTypeBit.STB_Weaken;
            }
            if (eBit == ESkillTypeBit.STB_None)
                continue;
            int nGID = kTarget.targetID;
            int nSide = (int)LogicDllInterface.GetSide(nGID);
            int nWarriorID = nGID >= 10000 ? nGID - 10000 : nGID;
            Warrior kWarrior = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nGID);
            if (kWarrior == null)
            {
                continue;
            }
            // An effect of 0 means that stat is not touched, and it also keeps the divisions below
            // away from zero.
            float fForceEffect = kSkillItem.fForceEffect;
            float fIntelligenceEffect = kSkillItem.fIntelligenceEffect;
            // 武力
            if (!Mathf.Approximately(fForceEffect, 0))
            {
                float fForce = LogicDllInterface.GetForce(nGID);
                // The effect is treated as a multiplier on the original value. Example: force 120
                // with effect 1.2 gives an original of 100 and a stored change of 20; effect 0.8
                // on force 80 gives -20.
                float fOrigForce = fForce / fForceEffect;
                float fChange = fForce - fOrigForce;
                if (!Mathf.Approximately(fChange, 0))
                {
                    kWarrior.GetData().m_fForceChange = fChange;
                    kWarrior.GetData().m_nForceChangeDirtyFlag++;
                }
            }
            if (!Mathf.Approximately(fIntelligenceEffect, 0))
            {
                float fIntelligence = LogicDllInterface.GetIntelligence(nGID);
                float fOrigIntelligence = fIntelligence / fIntelligenceEffect;
                float fChange = fIntelligence - fOrigIntelligence;
                if (!Mathf.Approximately(fChange, 0))
                {
                    kWarrior.GetData().m_fIntelligenceChange = fChange;
                    kWarrior.GetData().m_nIntelligenceChangeDirtyFlag++;
                }
            }
        }
    }
    /// <summary>
    /// 准备技能效果（延迟显示，等待技能特效播放一段时间后显示）
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void prepareSkillBuff(SCBattleResult.Action kAction)
    {
        // actionValue is the skill ID. The skill must exist and have at least one target, or
        // nothing is queued.
        Debug.Log("SKILL CAST: " + kAction.actionValue);
        SYSBattleSystem.CSVSkillItem kSkillItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(kAction.actionValue);
        if (kSkillItem == null)
        {
            Debug.LogError("cant find skill, id=" + kAction.actionValue);
            return;
        }

        if (kAction.targetWarriors == null)
        {
            Debug.LogError("skill must has a target: " + kAction.actionValue);
            return;
        }

        if (kAction.targetWarriors.Count < 1)
        {
            Debug.LogError("skill must has a target: " + kAction.actionValue);
            return;
        }

        //=============
        for (int i = 0; i < kAction.targetWarriors.Count; ++i)
        {
            SCBattleResult.Action.TargetDetail kTarget = kAction.targetWarriors[i];

            if (kTarget == null)
            {
                continue;
            }

            // The target's detailValue, rounded, becomes the number shown for its buff.
            int nFigures = Mathf.RoundToInt(kTarget.detailValue);
            SYSBattleSystem.SkillItem kOriSkillItem = Singleton<SYSBattleSystem>.Instance().GetSkill(kAction.actionValue, kTarget.nSkillIndex);

            if (kOriSkillItem == null)
                continue;
            Warrior warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kTarget.targetID);

            if (warrior == null)
                continue;

            // A target whose card has the ES_WuXia passive shows a reduced number for debuff-type
            // skills.
            CSVPassiveSkill.Item passiveItem = Singleton<SYSBattleSystem>.Instance().GetCardPassiveItemByCSVID(warrior.GetSide(), warrior.GetCSVID(), EPassiveSkill.ES_WuXia);
            if (passiveItem != null && kOriSkillItem.nDisplayType == (int)SKILLTEXT.ST_Debuff) //武侠效果影响减伤
            {
                // Example: a value of 40 with fResistDebuff 0.25 becomes RoundToInt(40 × 0.75) =
                // 30.
                nFigures = Mathf.RoundToInt(nFigures * (1-passiveItem.fResistDebuff));
            }

            // A resist value above 1 would go negative, so the shown number is clamped at 0.
            if (nFigures < 0)
                nFigures = 0;
            GetBattlefield().GetSkillBuffFxManager().AddWarriorSkillBuff(kTarget.targetID, nFigures, (SKILLTEXT)kOriSkillItem.nDisplayType, kAction.actionValue, kTarget.nSkillIndex);
        }
    }

    /// <summary>
    /// 设置单位属性
    /// Sets the warriors attributes.
    /// </summary>
    /// <param name="kFrame">K frame.</param>
    private void setWarriorsAttributes(SCBattleResult.Frame kFrame)
    {
        // If either side's HP list is missing, no unit's attributes are updated for this frame.
        if ((kFrame.redhp == null) || (kFrame.bluehp == null))
        {
            return;
        }

        BattleWarriors kWarriors = GetBattlefield().GetWarriors();
        // The frame's force and intel arrays are read by each warrior's position in its side's GID
        // list, so both must use the same order.
        List<int> kRedGIDs = Singleton<SYSBattleSystem>.Instance().GetSideGids(ESide.SIDE_Red);

        for (int i = 0; i < kRedGIDs.Count; ++i)
        {
            Warrior kWarrior = kWarriors.GetWarriorByGlobalID(kRedGIDs[i]);
            if (kWarrior != null)
            {
                //=============================

                Game.Instance().GetBattlefield().GetWarriors().SetMorale(ESide.SIDE_Red, kFrame.redSideMorale);
                // The side morale is written once for every red warrior found, each time with the
                // same frame value.
                kWarrior.SetForce(kFrame.redForce[i]);
                kWarrior.SetIntel(kFrame.redIntel[i]);
            }
        }

        List<int> kBlueGIDs = Singleton<SYSBattleSystem>.Instance().GetSideGids(ESide.SIDE_Blue);

        for (int i = 0; i < kBlueGIDs.Count; ++i)
        {
            Warrior kWarrior = kWarriors.GetWarriorByGlobalID(kBlueGIDs[i]);
            if (kWarrior != null)
            {
                Game.Instance().GetBattlefield().GetWarriors().SetMorale(ESide.SIDE_Blue, kFrame.blueSideMorale);
                kWarrior.SetForce(kFrame.blueForce[i]);
                kWarrior.SetIntel(kFrame.blueIntel[i]);
            }
        }
    }

    /// <summary>
    /// 准备技能效果（延迟显示，等待技能特效播放一段时间后显示）
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void prepareSkillFx(SCBattleResult.Action kAction)
    {
        if (kAction.targetWarriors == null)
        {
            return;
        }

        if (kAction.targetWarriors.Count < 1)
        {
            return;
        }

        //=============
        for (int i = 0; i < kAction.targetWarriors.Count; ++i)
        {
            SCBattleResult.Action.TargetDetail kTarget = kAction.targetWarriors[i];
            // Each target is queued with the skill ID, its skill index, the target ID and the
            // caster ID, so the effect can play on that target later.
            GetBattlefield().GetSkillFxPoll().AddSkillTarget(kAction.actionValue,kTarget.nSkillIndex,kTarget.targetID,kAction.warriorID);
        }
    }

    /// <summary>
    /// 设置死亡
    /// Sets the dead.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private bool setDead(SCBattleResult.Action kAction)
    {
        // The unit marked dead is the one in warriorID. The return value tells setFrameData
        // whether to break the frame.
        Warrior caster = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (caster == null)
        {
            return false;
        }
        // Death is applied after the null check on the same unit.
        caster.SetAllDeath();

        // Military types ordered after MT_Carriage get a destroy effect and no break. All other
        // units get the death presentation, and the frame walk pauses.
        if (caster.GetData().m_eMiliType > EMiliType.MT_Carriage)
        {
            caster.PlayDestroyEffect();
            return false;
        }

        // 播放死亡
        GetBattlefield().BattleEffectCtlr.ActivateDeath(kAction.actionValue, kAction.warriorID, caster.GetName(), caster.GetCommander().GetPos(), caster.GetCardTexture());
        // true makes setFrameData store the resume index and return FPS_EVENT_BREAK.
        return true;
    }

    /// <summary>
    /// 治疗
    /// Sets the cure.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setCure(SCBattleResult.Action kAction)
    {
        // Healing is skipped entirely when the caster cannot be found.
        Warrior kCaster = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (kCaster == null)
        {
            return;
        }

        // 设置被治疗单位回血
        if (kAction == null || kAction.targetWarriors == null)
        {
            return;
        }
        for (int j = 0; j < kAction.targetWarriors.Count; ++j)
        {
            // As in the skill damage branch of setAttack, the lookup uses the caster's skill ID
            // plus the target's nSkillIndex. The second argument to HpChangeIncrease is true for
            // entries whose nLifeRound is 0.
            SYSBattleSystem.SkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetSkill(kCaster.GetSkillID(), kAction.targetWarriors[j].nSkillIndex);
            if(skillItem != null)
                GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[j].targetID).HpChangeIncrease(kAction.targetWarriors[j].detailValue,skillItem.nLifeRound == 0);
        }
    }

    /// <summary>
    /// 设置胜利
    /// Sets the win.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setWin(SCBattleResult.Action kAction)
    {
        Warrior caster = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (caster != null)
        {
            caster.SetAction(Warrior.eGroupAction.GA_WIN);
        }

        // Once set, this flag stays set; checkFinished needs it before the finish delay starts.
        if (!m_bOneWinned)
        {
            m_bOneWinned = true;
        }
    }

    /// <summary>
    /// 单挑批斗开始
    /// Sets the P K start.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setPKStart(SCBattleResult.Action kAction)
    {
        Warrior pRedLeader = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (pRedLeader == null)
        {
            return;
        }

        GetBattlefield().BattleEffectCtlr.ActivatePK(kAction.warriorID, kAction.actionValue);

        // Arms OnPKFinished. The flag is only set when the red leader in warriorID exists.
        m_bPKStart = true;
    }

    /// <summary>
    /// 单挑结束
    /// Sets the P K end.
    /// </summary>
    /// <param name="kAction">K action.</param>
    private void setPKEnd(SCBattleResult.Action kAction)
    {
        Warrior pRedLeader = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.warriorID);
        if (pRedLeader == null)
        {
            return;
        }

        GetBattlefield().BattleEffectCtlr.DeactivatePK(kAction.warriorID, (PkResult)kAction.actionValue);

        // Once cleared, any later MN_BattlePKFinish message is ignored.
        m_bPKStart = false;
    }

    /// <summary>
    /// 装备事件
    /// </summary>
    /// <param name="kAction"></param>
    private void setEquipment(SCBattleResult.Action kAction)
    {
        // 装备
        int nEquipID = kAction.warriorID;
        Vector3 vPosition = new Vector3(kAction.posx, 1f, kAction.posy);
        // For equipment actions, warriorID carries the equipment ID and actionValue selects the
        // event: 0 triggers it and -1 ends it. Other values do nothing.
        switch (kAction.actionValue)
        {
            //作用
            case 0:
                SCBattleResult.Action.TargetDetail kTarget = kAction.targetWarriors[0];
                int nCasterGID = (int)kTarget.detailValue;

                // trigger
                GetBattlefield().GetEquipmentManager().TriggerEquip(nEquipID);

                EquipInfo info = Singleton<SYSBattleSystem>.Instance().GetEquipInfo(nEquipID);
                string str = string.Empty;
                // This is used as the CSV ID when the target unit cannot be found.
                int triggerCSVID = 1;
                if(info != null)
                {
                    CSVEquipmentEffect.Item item = CSVEquipmentEffect.Instance().GetItem(info.csvid);
                    if(item != null)
                    {
                        str = item.strIcon;
                    }
                }

                Warrior target = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kTarget.targetID);
                if (target != null)
                {
                    triggerCSVID = target.GetCSVID();
                }
                // The third argument is true only when the target exists and the logic library
                // places it on the blue side.
                GetBattlefield().GetEquipmentTriggerInfo().AddInfo(triggerCSVID, str, target != null && LogicDllInterface.GetSide(target.GetGlobalIndex()) == ESide.SIDE_Blue);
                break;
            //结束
            case -1:
                // Ends the equipment in the equipment manager.
                GetBattlefield().GetEquipmentManager().EnterOver(nEquipID);
                break;
        }
    }

    /// <summary>
    /// 设置装备命中影响
    /// </summary>
    /// <param name="kAction"></param>
    private void setEquipmentTrigger(SCBattleResult.Action kAction)
    {
        // warriorID is the equipment ID and actionValue is the trap effect type, applied to every
        // target. posx and posy give the trap position at a fixed height.
        int nEquipID = kAction.warriorID;
        int nType = kAction.actionValue;
        Vector3 vPos = new Vector3(kAction.posx, 0.5f, kAction.posy);
        List<int> triggers = new List<int>();
        // Every target ID goes into the list, even when no warrior is found; the trap effect plays
        // only on warriors that exist.
        for (int i = 0, icnt = kAction.targetWarriors.Count; i < icnt; ++i)
        {
            triggers.Add(kAction.targetWarriors[i].targetID);
            Warrior kTrapTarget = GetBattlefield().GetWarriors().GetWarriorByGlobalID(kAction.targetWarriors[i].targetID);
            if (kTrapTarget != null)
                kTrapTarget.PlayTrapEffect();
            // A missing target still reaches _RunEquipTrigger, which is where a create-type trap
            // adds the unit.
            _RunEquipTrigger(nEquipID, (ETrapEffect)nType, vPos, kAction.targetWarriors[i]);
        }

        // The equipment manager is told about all affected IDs at once, after each target has been
        // handled.
        GetBattlefield().GetEquipmentManager().TriggerWarrior(nEquipID, triggers);
    }

    private void setEquipmentEffect(SCBattleResult.Action kAction)
    {
        int nEquipID = kAction.warriorID;
        int nType = kAction.actionValue;
        Vector3 vPos = new Vector3(kAction.posx, 0.5f, kAction.posy);
        List<int> triggers = new List<int>();
        for (int i = 0, icnt = kAction.targetWarriors.Count; i < icnt; ++i)
        {
            _RunEquipEffect(nEquipID, (ETrapEffect)nType, vPos, kAction.targetWarriors[i]);
        }
    }

    private void _RunEquipBuff(SCBattleResult.Action.TargetDetail detail)
    {
        Warrior warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(detail.targetID);
        if (warrior == null)
            return;

        int skillID = detail.nSkillIndex;
        float fValue = 0.0f;
        float fTmp = detail.detailValue;

        EWarriorAttrImpact eType = EWarriorAttrImpact.EWAI_Count;
        if ((skillID & 1) > 0)
        {
            eType = EWarriorAttrImpact.EWAI_Wu;
        }
        else if (((skillID >> 1) & 1) > 0)
        {
            eType = EWarriorAttrImpact.EWAI_Zhi;
        }
        else if (((skillID >> 3) & 1) > 0)
        {
            eType = EWarriorAttrImpact.EWAI_Cure;
        }
        switch (eType)
        {
            case EWarriorAttrImpact.EWAI_Wu:
                fValue = LogicDllInterface.GetForce(detail.targetID);
                break;
            case EWarriorAttrImpact.EWAI_Zhi:
                fValue = LogicDllInterface.GetIntelligence(detail.targetID);
                break;
            case EWarriorAttrImpact.EWAI_Cure:
                fValue = LogicDllInterface.GetIntelligence(detail.targetID);
                break;
        }

        float fOriData = fValue / fTmp;
        float fChangeData = fValue - fOriData;

        if (!Mathf.Approximately(fChangeData, 0.0f))
        {
            switch (eType)
            {
                case EWarriorAttrImpact.EWAI_Wu:
                    warrior.GetData().m_fForceChange = fChangeData;
                    warrior.GetData().m_nForceChangeDirtyFlag++;
                    break;
                case EWarriorAttrImpact.EWAI_Zhi:
                case EWarriorAttrImpact.EWAI_Cure:
                    warrior.GetData().m_fIntelligenceChange = fChangeData;
                    warrior.GetData().m_nIntelligenceChangeDirtyFlag++;
                    break;
                default:
                    break;
            }
        }
    }

    private void _RunEquipDamage(Vector3 pos, SCBattleResult.Action.TargetDetail detail)
    {
        Warrior warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(detail.targetID);
        if (warrior == null)
            return;
    }

    private void _RunEquipAbility(SCBattleResult.Action.TargetDetail detail)
    {
        Warrior warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(detail.targetID);
        if (warrior == null)
        {
            return;
        }
    }

    private void _RunEquipBattle(SCBattleResult.Action.TargetDetail detail)
    {
        int gid = detail.targetID;
    }

    /// <summary>
    /// 设置创建军队
    /// </summary>
    /// <param name="detail"></param>
    private void _RunEquipCreate(int equipID, Vector3 pos, SCBattleResult.Action.TargetDetail detail)
    {
        int gid = detail.targetID;

        // The new unit's HP, military type and side all come from the logic library for this
        // global ID, so the logic must already know the unit.
        float fHp = LogicDllInterface.GetHP(gid);
        EMiliType eMilitype = LogicDllInterface.GetMilitype(gid);       // 兵种
        ESide eSide = LogicDllInterface.GetSide(gid);

        // Boss and soldier models are picked from the military type. The equipment ID fills the
        // config UID slot, and the other card fields are zero.
        WarriorDesc kWD = new WarriorDesc(eMilitype,                    // 单挑兵种
                                        WarriorDesc.GetBossModel(eMilitype),            // 单挑模型
                                        WarriorDesc.GetSoldireModel(eMilitype),        // 小兵模型
                                        fHp,                    // 单挑HP
                                        pos,                    // 创建位置
                                        0,                      // 卡牌的ＣＳＶＩＤ 
                                        equipID,                      //CSVNORMALCONFIGUID
                                        0,                      //卡的序号
                                        0,                      //出生时间
                                        0,                          //states
                                        0,                      //操作模式
                                        false,                  //是否boss
                                        0);                       //boss编号ID  

        // The unit is registered with the warriors list and the HP UI under the same global ID.
        Game.Instance().GetBattlefield().GetWarriors().AddWarrior(gid, eSide, kWD);
        Game.Instance().GetBattlefield().GetUIHPMgr().AddWarrior(gid);

        // The ID is appended to the side's GID list, which setWarriorsAttributes walks to index
        // the per-side attribute arrays.
        Singleton<SYSBattleSystem>.Instance().GetSideGids(eSide).Add(gid);
    }

    /// <summary>
    /// 设置装备触发结果
    /// </summary>
    /// <param name="detail"></param>
    private void _RunEquipTrigger(int equipID, ETrapEffect type, Vector3 pos, SCBattleResult.Action.TargetDetail detail)
    {
        // An unknown target can only be created, not affected. Any other trap type on a missing
        // unit is dropped.
        Warrior warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(detail.targetID);
        if (warrior == null)
        {
            if (type == ETrapEffect.TE_Trap_Create)
                _RunEquipCreate(equipID, pos, detail);
            return;
        }

        // 获取朝向
        Vector3 _dir = warrior.GetCommander().GetPos() - pos;
        // The trap reaction direction goes from the trap position toward the warrior's commander.
        warrior.SetSufferTrap(_dir.normalized);

        switch (type)
        {
            case ETrapEffect.TE_Trap_Damage:
                break;
            case ETrapEffect.TE_Trap_Buff:
                int skillID = detail.nSkillIndex;
                float fValue = 0.0f;
                float fTmp = detail.detailValue;

                EWarriorAttrImpact eType = EWarriorAttrImpact.EWAI_Count;
                // Bits of nSkillIndex select the stat, checked in order: bit 0 is force, bit 1 is
                // intelligence, bit 3 is cure. Example: 3 has bits 0 and 1 set and is treated as
                // force; 8 is cure.
                if ((skillID & 1) > 0)
                {
                    eType = EWarriorAttrImpact.EWAI_Wu;
                }
                else if (((skillID >> 1) & 1) > 0)
                {
                    eType = EWarriorAttrImpact.EWAI_Zhi;
                }
                else if (((skillID >> 3) & 1) > 0)
                {
                    eType = EWarriorAttrImpact.EWAI_Cure;
                }
                // Cure reads intelligence as well, and its change is stored on the intelligence
                // fields below.
                switch (eType)
                {
                    case EWarriorAttrImpact.EWAI_Wu:
                        fValue = LogicDllInterface.GetForce(detail.targetID);
                        break;
                    case EWarriorAttrImpact.EWAI_Zhi:
                        fValue = LogicDllInterface.GetIntelligence(detail.targetID);
                        break;
                    case EWarriorAttrImpact.EWAI_Cure:
                        fValue = LogicDllInterface.GetIntelligence(detail.targetID);
                        break;
                }

                // detailValue is used as the multiplier. Example: intelligence 90 with detailValue
                // 0.9 gives an original of 100 and a stored change of -10. When no bit matches,
                // the value stays 0, the change comes out as zero, and nothing is written.
                float fOriData = fValue / fTmp;
                float fChangeData = fValue - fOriData;

                // The dirty counters are bumped only when the change is non-zero.
                if (!Mathf.Approximately(fChangeData, 0.0f))
                {
                    switch (eType)
                    {
                        case EWarriorAttrImpact.EWAI_Wu:
                            warrior.GetData().m_fForceChange = fChangeData;
                            warrior.GetData().m_nForceChangeDirtyFlag++;
                            break;
                        case EWarriorAttrImpact.EWAI_Zhi:
                        case EWarriorAttrImpact.EWAI_Cure:
                            warrior.GetData().m_fIntelligenceChange = fChangeData;
                            warrior.GetData().m_nIntelligenceChangeDirtyFlag++;
                            break;
                        default:
                            break;
                    }
                }
                break;
            case ETrapEffect.TE_Trap_Ability:
                _RunEquipAbility(detail);
                break;
            case ETrapEffect.TE_Trap_Battle:
                _RunEquipBattle(detail);
                break;
            case ETrapEffect.TE_Trap_Create:
                _RunEquipCreate(equipID, pos, detail);
                break;
        }
    }

    private void _RunEquipEffect(int equipID, ETrapEffect type, Vector3 pos, SCBattleResult.Action.TargetDetail detail)
    {
        Warrior warrior;
        switch (type)
        {
            // In the effect pass, only damage applies to units, as real damage with the negated
            // detailValue. Buff, ability and create effects do nothing here.
            case ETrapEffect.TE_Trap_Damage:
                warrior = GetBattlefield().GetWarriors().GetWarriorByGlobalID(detail.targetID);
                if (warrior == null)
                {
                    return;
                }
                warrior.HpChangeDecrese(-detail.detailValue, EDamageType.DT_Real, true);
                break;
            case ETrapEffect.TE_Trap_Buff:
                break;
            case ETrapEffect.TE_Trap_Ability:
                break;
            case ETrapEffect.TE_Trap_Battle:
                _RunEquipBattle(detail);
                break;
            case ETrapEffect.TE_Trap_Create:
                break;
        }
    }
    //--------------------//--------------------
    // PK分个胜负等战斗继续，不影响后面的攻个流程，所以缓冲下当前args
    private void OnPKFinished()
    {
        // Without a duel in progress this message is ignored, so a duplicate or late finish cannot
        // force an extra round.
        if (!m_bPKStart)
            return;

        // Advancing a round here must not disturb the normal playback clock or a skill request the
        // player has already queued. Both are cached and restored after the forced step, unless
        // that step already sent the request.
        float fCacheTime = m_fFrameTimeAccumulate;
        int nCacheCasterID = m_nRedSkillCaster;
        // -1 is passed as the caster because a duel result does not carry the player's pending
        // skill request. If still unsent, that request is restored and sent with the next normal
        // round.
        LogicDllInterface.GoNextRound(-1);
        Singleton<SYSBattleSystem>.Instance().RecieveBattleResult();
        // 100 s is far above FIXED_FRAME_TIME, so setFrameData runs at once. If that frame
        // finishes, a second GoNextRound happens inside this call with the current skill request,
        // which then becomes -1.
        updateBattleRound(100);     // 设置100秒，即1秒将pk后续流程执行完毕

        // A value other than -1 means the forced step did not send the request, so the cached
        // request is put back.
        if (m_nRedSkillCaster != -1)
            m_nRedSkillCaster = nCacheCasterID;
        m_fFrameTimeAccumulate = fCacheTime;
    }

    /// <summary>
    /// Raises the message camera finished event.
    /// </summary>
    private void OnMsgCameraFinished()
    {
        Resume();
    }

    /// <summary>
    /// Raises the message battle pause event.
    /// </summary>
    /// <param name="bPaused">If set to <c>true</c> b paused.</param>
    private void OnMsgBattlePause(bool bPaused)
    {
        // This is the only path shown that resumes playback after a skill cast or death break
        // stops it.
        if (bPaused)
        {
            Pause();
        }
        else
        {
            Resume();
        }
    }

    /// <summary>
    /// Raises the message request cast skill event.
    /// </summary>
    /// <param name="nCasterID">N caster I.</param>
    private void OnMSGRequestCastSkill(int nCasterID)
    {
        // Later requests in the same round are ignored until updateBattleRound clears the value
        // after advancing.
        if (m_nRedSkillCaster == -1)
        {
            m_nRedSkillCaster = nCasterID;
        }
    }

    /// <summary>
    /// Called once after each round advance, once the new result has been received.
    /// </summary>
    private void _checkSkillTargets()
    {
        GetBattlefield().m_kSkillTargetsUpdater.Update();
    }

}
