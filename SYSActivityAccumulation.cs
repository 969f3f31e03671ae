/*
 * Builds a cumulative milestone activity from one activity table row plus the reward table row
 * with the same id, then answers per-step queries from the stored data. InitEx fills the cycle,
 * concern, step count, six thresholds, notices and box names from the activity row. It then reads
 * six per-step reward counts, six reward-all flags and 100 type/amount pairs into one flat list,
 * in column order. GetStepRewardList slices that list by summing the counts of the earlier steps.
 * OnAcivityEvent turns reward-claim game events into calls to the m_kOnRewarded delegate. InitEx
 * appends to the lists and never clears them, so a second call adds a second set of box names and
 * rewards after the first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Cumulative milestone activity: up to six steps, each with a threshold and a slice of one flat
/// reward list read from the reward table under the same activity id.
/// </summary>
public class SYSActivityAccumulation : SYSAcivityBase
{
    /// <summary>
    /// Fixed by the table layout: six step thresholds (nParam4..nParam9) and six per-step reward
    /// counts and reward-all flags.
    /// </summary>
    public const int MAX_REWARD_STEP_NUM = 6;
    /// <summary>
    /// Not enforced anywhere here; the flat list always gets 100 entries regardless of this value.
    /// </summary>
    public const int MAX_REWARD_NUM = 25;

    /// <summary>
    /// Cast directly from nParam2 in InitEx, so table value 0 is recharge, 1 consume, 2 login and
    /// so on in declaration order. An out-of-range table value still casts without error and simply
    /// matches no named member.
    /// </summary>
    public enum CONCERNTYPE
    {
        CONCERN_TYPE_RECHARGE,
        CONCERN_TYPE_CONSUME,
        CONCERN_TYPE_LOGIN,
        CONCERN_TYPE_LVLNORMAL,
        CONCERN_TYPE_LVLHELL,
        CONCERN_TYPE_LVLELITE,
    };

    /// <summary>
    /// Cast directly from nParam1, so 0 means daily, 1 once and 2 step. As with the concern type,
    /// other integers cast silently to unnamed values.
    /// </summary>
    public enum CYCLETYPE
    {
        CYCLE_TYPE_DAILY,
        CYCLE_TYPE_ONCE,
        CYCLE_TYPE_STEP,
    };

    /// <summary>
    /// Read from intparam[1] of a game event; OnAcivityEvent acts only on EVENT_TYPE_REWARDED and
    /// ignores every other value.
    /// </summary>
    public enum ACTIVITYEVENTTYPE
    {
        EVENT_TYPE_NOE = 0,
        EVENT_TYPE_REWARDED = 1,    //领取奖励
        EVENT_TYPE_COUNT
    };

    /// <summary>
    /// One reward entry: type and amount taken from a consecutive odd/even pair of iParam columns.
    /// Being a struct, each List.Add stores its own copy.
    /// </summary>
    public struct Reward
    {
        public int iRewardType;
        public int iRewardNum;
    };

    /// <summary>
    /// Receives the step and reward index exactly as they arrive in the event, with no range check
    /// against the step arrays or the reward list.
    /// </summary>
    public delegate void OnRewarded(int iStep, int iRewardIndex);

    /// <summary>
    /// Indexed by step number from 0 to 5; getters taking iStep do no range check, so a step
    /// outside 0..5 throws.
    /// </summary>
    public int[]    m_iStepThresholds = new int[MAX_REWARD_STEP_NUM];
    /// <summary>
    /// Per-step entry counts into m_kRewardList; the running sum of earlier counts gives each
    /// step's start offset.
    /// </summary>
    public int[]    m_iRewardNumInStep = new int[MAX_REWARD_STEP_NUM];
    /// <summary>
    /// Per-step flag, true for any nonzero table value; exposed only through GetRewardAll.
    /// </summary>
    public bool[]   m_bRewardAll = new bool[MAX_REWARD_STEP_NUM];

    /// <summary>
    /// Holds 100 entries after a successful InitEx, with steps laid out back to back in step order.
    /// </summary>
    public List<Reward> m_kRewardList = new List<Reward>();
    /// <summary>
    /// Filled from strParam3 split on '|', in string order, one entry per piece.
    /// </summary>
    public List<string> m_treasureBoxNames = new List<string>();


    /// <summary>
    /// Set from nParam1 and nParam2 in InitEx and only read back through the getters.
    /// </summary>
    public CYCLETYPE m_cycleType;
    public CONCERNTYPE m_concernType;
    /// <summary>
    /// Taken from nParam3 as is; it is not clamped to MAX_REWARD_STEP_NUM and does not bound the
    /// step-indexed getters.
    /// </summary>
    public int m_iStepNum;

    
    /// <summary>
    /// Copied verbatim from strParam1 and strParam2; null in the row stays null here.
    /// </summary>
    public string m_strNotice1;
    public string m_strNotice2;


    /// <summary>
    /// A plain public delegate field rather than an event, so assigning with = replaces any earlier
    /// handler while += chains handlers. Left null, rewarded events are dropped.
    /// </summary>
    public OnRewarded m_kOnRewarded;

    /// <summary>
    /// Does nothing beyond the base constructor; the arrays and lists come from the field
    /// initializers, so they exist before InitEx runs.
    /// </summary>
    public SYSActivityAccumulation()
        :base()
    {
    }

    /// <summary>
    /// Returns false when the reward table has no row for this activity id, but the cycle, concern,
    /// thresholds, notices and box names are already set by then.
    /// </summary>
    public override bool InitEx(CSVActivity.Item rItem)
    {
        // Enum casts do not validate, so any integer in the table is accepted.
        m_cycleType = (CYCLETYPE)(rItem.nParam1);
        m_concernType = (CONCERNTYPE)(rItem.nParam2);
        m_iStepNum = rItem.nParam3;

        // Thresholds go to fixed slots 0..5 whatever m_iStepNum says; unused steps simply keep
        // whatever the table holds.
        m_iStepThresholds[0] = rItem.nParam4;
        m_iStepThresholds[1] = rItem.nParam5;
        m_iStepThresholds[2] = rItem.nParam6;
        m_iStepThresholds[3] = rItem.nParam7;
        m_iStepThresholds[4] = rItem.nParam8;
        m_iStepThresholds[5] = rItem.nParam9;

        m_strNotice1 = rItem.strParam1;
        m_strNotice2 = rItem.strParam2;

        // Every '|'-separated piece is kept, including empty ones, so "a||b" yields three names
        // and an empty strParam3 yields one empty name.
        string[] s = rItem.strParam3.Split('|');
        foreach(string s1 in s)
        {
            m_treasureBoxNames.Add(s1);
        }

        // The reward row is looked up by the same id as the activity row, so both tables must
        // share ids for the rewards to load.
        CSVAccumulationActivityRewards.Item item = CSVAccumulationActivityRewards.Instance().GetItem(rItem.id);

        if(item == null)
        {
            return false;
        }

        // These counts decide how the flat reward list is sliced per step; they must add up to no
        // more than 100, the number of pairs read below.
        m_iRewardNumInStep[0] = item.iRewardNumStep1;
        m_iRewardNumInStep[1] = item.iRewardNumStep2;
        m_iRewardNumInStep[2] = item.iRewardNumStep3;
        m_iRewardNumInStep[3] = item.iRewardNumStep4;
        m_iRewardNumInStep[4] = item.iRewardNumStep5;
        m_iRewardNumInStep[5] = item.iRewardNumStep6;

        // Any nonzero table value counts as true.
        m_bRewardAll[0] = (item.iRewardAll1 == 0) ? false : true;
        m_bRewardAll[1] = (item.iRewardAll2 == 0) ? false : true;
        m_bRewardAll[2] = (item.iRewardAll3 == 0) ? false : true;
        m_bRewardAll[3] = (item.iRewardAll4 == 0) ? false : true;
        m_bRewardAll[4] = (item.iRewardAll5 == 0) ? false : true;
        m_bRewardAll[5] = (item.iRewardAll6 == 0) ? false : true;

        {
            // One local Reward is reused for all pairs; because it is a struct, each Add stores a
            // snapshot, and later assignments do not alter entries already in the list. Entry k
            // takes iParam(2k+1) as type and iParam(2k+2) as amount, so entry 7 holds iParam15 and
            // iParam16.
            Reward reward = new Reward();
            reward.iRewardType = item.iParam1;
            reward.iRewardNum = item.iParam2;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam3;
            reward.iRewardNum = item.iParam4;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam5;
            reward.iRewardNum = item.iParam6;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam7;
            reward.iRewardNum = item.iParam8;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam9;
            reward.iRewardNum = item.iParam10;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam11;
            reward.iRewardNum = item.iParam12;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam13;
            reward.iRewardNum = item.iParam14;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam15;
            reward.iRewardNum = item.iParam16;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam17;
            reward.iRewardNum = item.iParam18;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam19;
            reward.iRewardNum = item.iParam20;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam21;
            reward.iRewardNum = item.iParam22;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam23;
            reward.iRewardNum = item.iParam24;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam25;
            reward.iRewardNum = item.iParam26;
            m_kRewardList.Add(reward);

            // Continues at list index 13 (iParam27/28); this group fills indices 13 to 38.
            reward.iRewardType = item.iParam27;
            reward.iRewardNum = item.iParam28;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam29;
            reward.iRewardNum = item.iParam30;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam31;
            reward.iRewardNum = item.iParam32;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam33;
            reward.iRewardNum = item.iParam34;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam35;
            reward.iRewardNum = item.iParam36;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam37;
            reward.iRewardNum = item.iParam38;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam39;
            reward.iRewardNum = item.iParam40;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam41;
            reward.iRewardNum = item.iParam42;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam43;
            reward.iRewardNum = item.iParam44;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam45;
            reward.iRewardNum = item.iParam46;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam47;
            reward.iRewardNum = item.iParam48;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam49;
            reward.iRewardNum = item.iParam50;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam51;
            reward.iRewardNum = item.iParam52;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam53;
            reward.iRewardNum = item.iParam54;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam55;
            reward.iRewardNum = item.iParam56;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam57;
            reward.iRewardNum = item.iParam58;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam59;
            reward.iRewardNum = item.iParam60;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam61;
            reward.iRewardNum = item.iParam62;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam63;
            reward.iRewardNum = item.iParam64;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam65;
            reward.iRewardNum = item.iParam66;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam67;
            reward.iRewardNum = item.iParam68;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam69;
            reward.iRewardNum = item.iParam70;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam71;
            reward.iRewardNum = item.iParam72;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam73;
            reward.iRewardNum = item.iParam74;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam75;
            reward.iRewardNum = item.iParam76;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam77;
            reward.iRewardNum = item.iParam78;
            m_kRewardList.Add(reward);

            // Continues at index 39 (iParam79/80) and fills through index 64.
            reward.iRewardType = item.iParam79;
            reward.iRewardNum = item.iParam80;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam81;
            reward.iRewardNum = item.iParam82;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam83;
            reward.iRewardNum = item.iParam84;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam85;
            reward.iRewardNum = item.iParam86;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam87;
            reward.iRewardNum = item.iParam88;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam89;
            reward.iRewardNum = item.iParam90;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam91;
            reward.iRewardNum = item.iParam92;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam93;
            reward.iRewardNum = item.iParam94;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam95;
            reward.iRewardNum = item.iParam96;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam97;
            reward.iRewardNum = item.iParam98;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam99;
            reward.iRewardNum = item.iParam100;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam101;
            reward.iRewardNum = item.iParam102;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam103;
            reward.iRewardNum = item.iParam104;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam105;
            reward.iRewardNum = item.iParam106;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam107;
            reward.iRewardNum = item.iParam108;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam109;
            reward.iRewardNum = item.iParam110;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam111;
            reward.iRewardNum = item.iParam112;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam113;
            reward.iRewardNum = item.iParam114;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam115;
            reward.iRewardNum = item.iParam116;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam117;
            reward.iRewardNum = item.iParam118;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam119;
            reward.iRewardNum = item.iParam120;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam121;
            reward.iRewardNum = item.iParam122;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam123;
            reward.iRewardNum = item.iParam124;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam125;
            reward.iRewardNum = item.iParam126;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam127;
            reward.iRewardNum = item.iParam128;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam129;
            reward.iRewardNum = item.iParam130;
            m_kRewardList.Add(reward);

            // Continues at index 65 (iParam131/132) and ends at index 99 with iParam199/200,
            // giving 100 entries in all.
            reward.iRewardType = item.iParam131;
            reward.iRewardNum = item.iParam132;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam133;
            reward.iRewardNum = item.iParam134;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam135;
            reward.iRewardNum = item.iParam136;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam137;
            reward.iRewardNum = item.iParam138;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam139;
            reward.iRewardNum = item.iParam140;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam141;
            reward.iRewardNum = item.iParam142;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam143;
            reward.iRewardNum = item.iParam144;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam145;
            reward.iRewardNum = item.iParam146;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam147;
            reward.iRewardNum = item.iParam148;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam149;
            reward.iRewardNum = item.iParam150;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam151;
            reward.iRewardNum = item.iParam152;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam153;
            reward.iRewardNum = item.iParam154;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam155;
            reward.iRewardNum = item.iParam156;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam157;
            reward.iRewardNum = item.iParam158;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam159;
            reward.iRewardNum = item.iParam160;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam161;
            reward.iRewardNum = item.iParam162;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam163;
            reward.iRewardNum = item.iParam164;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam165;
            reward.iRewardNum = item.iParam166;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam167;
            reward.iRewardNum = item.iParam168;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam169;
            reward.iRewardNum = item.iParam170;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam171;
            reward.iRewardNum = item.iParam172;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam173;
            reward.iRewardNum = item.iParam174;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam175;
            reward.iRewardNum = item.iParam176;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam177;
            reward.iRewardNum = item.iParam178;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam179;
            reward.iRewardNum = item.iParam180;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam181;
            reward.iRewardNum = item.iParam182;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam183;
            reward.iRewardNum = item.iParam184;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam185;
            reward.iRewardNum = item.iParam186;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam187;
            reward.iRewardNum = item.iParam188;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam189;
            reward.iRewardNum = item.iParam190;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam191;
            reward.iRewardNum = item.iParam192;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam193;
            reward.iRewardNum = item.iParam194;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam195;
            reward.iRewardNum = item.iParam196;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam197;
            reward.iRewardNum = item.iParam198;
            m_kRewardList.Add(reward);
            reward.iRewardType = item.iParam199;
            reward.iRewardNum = item.iParam200;
            m_kRewardList.Add(reward);
        }

        // Reached only after the reward row exists and all six counts, six flags and 100 entries
        // are stored.
        return true;
    }

    /// <summary>
    /// intparam[1] carries the event type; index 0 is not read here.
    /// </summary>
    override public void OnAcivityEvent(sanguoprotocol.GameEvent kGameEvent)
    {
        // Index 1 is read next, so at least two values are required; shorter lists return without
        // effect.
        if(kGameEvent.intparam.Count <= 1)
        {
            return;
        }

        // The cast never fails; an unknown value reaches the switch, matches no case and, with no
        // default branch, does nothing.
        ACTIVITYEVENTTYPE eEventType = (ACTIVITYEVENTTYPE)kGameEvent.intparam[1];
        switch (eEventType)
        {
            case ACTIVITYEVENTTYPE.EVENT_TYPE_REWARDED:
                {
                    // A rewarded event needs the step at index 2 and the reward index at index 3,
                    // so fewer than four values is ignored.
                    if(kGameEvent.intparam.Count < 4)
                    {
                        return;
                    }

                    int iStep = kGameEvent.intparam[2];
                    int iRewardIndex = kGameEvent.intparam[3];

                    // The handler runs synchronously inside this call, so whatever it does
                    // completes before OnAcivityEvent returns.
                    if(m_kOnRewarded != null)
                    {
                        m_kOnRewarded(iStep, iRewardIndex);
                    }
                }
                break;
        }
    }

    public CONCERNTYPE GetConcernType()
    {
        return m_concernType;
    }

    public CYCLETYPE GetCycleType()
    {
        return m_cycleType;
    }

    public int GetStepNum()
    {
        return m_iStepNum;
    }

    /// <summary>
    /// Returns the flag stored by InitEx, or false if InitEx stopped early because the reward row
    /// was missing.
    /// </summary>
    public bool GetRewardAll(int iStep)
    {
        return m_bRewardAll[iStep];
    }

    /// <summary>
    /// Hands out the live list, not a copy, so a caller that edits it changes what
    /// GetStepRewardList slices afterwards.
    /// </summary>
    public List<Reward> GetRewardList()
    {
        return m_kRewardList;
    }

    /// <summary>
    /// The step's rewards start after all earlier steps' rewards. Example: counts 3, 2, 4 give step
    /// 2 the range starting at 5 with length 4. GetRange throws if the running sum plus the count
    /// passes the list length.
    /// </summary>
    public List<Reward> GetStepRewardList(int iStep)
    {
        // For iStep 0 the loop body never runs and the slice starts at 0. A negative iStep also
        // skips the loop but then fails on the array index below.
        int idx = 0;
        for(int i = 0; i < iStep; ++i)
        {
            idx += m_iRewardNumInStep[i];
        }

        // GetRange returns a new list, so changes to it do not touch m_kRewardList.
        return m_kRewardList.GetRange(idx, m_iRewardNumInStep[iStep]);
    }

    public string GetNoticeStr1()
    {
        return m_strNotice1;
    }

    public string GetNoticeStr2()
    {
        return m_strNotice2;
    }

    /// <summary>
    /// Returns the live list; an empty strParam3 still yields one entry.
    /// </summary>
    public List<string> GetTreasureBoxNames()
    {
        return m_treasureBoxNames;
    }

    /// <summary>
    /// Returns the threshold loaded from nParam4..nParam9, or 0 if InitEx never ran.
    /// </summary>
    public int GetStepThreshold(int iStep)
    {
        return m_iStepThresholds[iStep];
    }
}
