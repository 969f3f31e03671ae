/*
 * Builds and runs one battlefield troop: a commander unit (BOSS) plus a number of NPC units that
 * share one HP pool held in a WarriorData. Setup can run in one go or be spread over frames by a
 * coroutine. It loads models, picks textures, arrow color, formation, effects and audio, and
 * registers two message listeners; IsInitialized turns true only after the last step. In battle,
 * Update ticks every unit and keeps the group effect and skill circle on the commander.
 * HpChangeDecrese and HpChangeIncrease move HP, and SomeBodyDeath kills units from the back of the
 * list so the alive count follows HP, while OnMSGFrameChange turns the damage and cure records
 * into dirty counts per frame window. ReleaseResource unregisters the listeners and destroys what
 * was loaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Side drives most branches: a neutral troop holds only a hidden commander and skips soldiers,
/// formation, per-unit HP, effects, audio, listeners and the per-frame Update.
/// </summary>
public class Warrior : MiliBase
{
    /// <summary>
    /// Group-level action last passed to SetAction; GA_IDLE is the starting value of
    /// m_eCurrentAction, and only some values trigger a sound or animation.
    /// </summary>
    public enum eGroupAction
    {
        GA_IDLE = 0,
        GA_MOVE,
        GA_HAND2HAND_ATTACK,
        GA_GONGBING_SHEJI,
        GA_TOWER_SHEJI,
        GA_TURRET_SHEJI,
        GA_TUJI,
        GA_YINGJI,
        GA_WIN,
        GA_SUFFER_TUJI,
        GA_QIANGJIAN,
        GA_GUANSHE,
    };

    /// <summary>
    /// Returns at once with IsInitialized false and leaves the loading to the _Initialize
    /// coroutine, which runs over several frames. Callers must wait for IsInitialized before using
    /// the commander, the units or the skill circle, because Update reads all three.
    /// </summary>
    public Warrior(WarriorDesc kDef, bool bIsPlayer, WarriorList kMiliInfo, ESide eMySide, int nIndex)
        : base(eMySide, nIndex)
    {
        IsInitialized = false;

        // StartCoroutine is called on Game.Instance(), so that object hosts the coroutine rather
        // than this troop.
        Game.Instance().StartCoroutine(_Initialize(kDef, bIsPlayer, kMiliInfo, eMySide, nIndex));
    }

    /// <summary>
    /// Does the same setup as _Initialize within one call. It takes no WarriorList, so m_kMiliInfo
    /// stays null and GetMilitary returns null for troops built this way.
    /// </summary>
    public Warrior(WarriorDesc kDef, ESide eMySide, int nIndex) : base(eMySide, nIndex)
    {
        IsInitialized = false;

        m_kAttackMgr = new AttackTargetMgr(this);

        // The skill range circle starts hidden; Update moves it under the commander each frame,
        // and SetSkillRangeCircle shows or hides it.
        m_kSkillRangeCircleObj = ResourceMgr.SyncLoadResource("Battlefield/skillCirclePrefab");
        m_kSkillRangeCircleObj.SetActive(false);
        _skillTargetCircle = m_kSkillRangeCircleObj.GetComponent<SkillTargetCircle>();

        // m_fHPInit keeps the starting HP as the divisor for GetHPPercent; only m_fHP changes
        // afterwards.
        m_kData.m_fHP = kDef.m_fHP;
        m_kData.m_fHPInit = kDef.m_fHP;
        m_kData.m_eMiliType = kDef.m_eMiliType;
        m_kData.m_eZhanfa = (EZhanfa)(kDef.m_nZhanfa);
        m_kData.m_nSkillId = kDef.m_nSkillID;
        float attackHeight = 0.0f;
        // Every type ordered after MT_GongBing takes this branch: its name comes from the golem
        // table and its arrow height from CSVEquipmentGolem, which stays 0 when the row is
        // missing. Earlier types use a fixed height of 1.8.
        if (kDef.m_eMiliType > EMiliType.MT_GongBing)
        {
            m_kData.m_strName = CSVUtility.GetGolemName(kDef.m_csvid);
            CSVEquipmentGolem.Item equipCsv = CSVEquipmentGolem.Instance().GetItem(kDef.m_csvid);
            if (equipCsv != null)
            {
                attackHeight = equipCsv.fAttackHeight;
            }
        }
        else
        {
            attackHeight = 1.8f;

            m_kData.m_strName = CSVUtility.GetWarriorName(kDef.m_csvid);
            m_kData.m_strBigIcon = CSVUtility.GetWarriorBitIcon(kDef.m_csvid);
        }
        m_kData.m_nAdvLevel = kDef.m_nAdvLevel;
        m_kData.m_nLevel = kDef.m_nLevel;
        m_bHasMatchWeapon = kDef.m_bHasMatchWeapon;
        m_nCsvID = kDef.m_csvid;

        // SetMaterial reads m_kData.m_eMiliType, so the data fields above must be filled in before
        // any model is tinted.
        GameObject kCommanderObj = ResourceMgr.SyncLoadResource(kDef.m_strCommanderModel);
        kCommanderObj.transform.parent = Game.Instance().GetBattlefield().m_kSoldrieRoot.transform;
        kCommanderObj.GetComponent<BattleWarriorModel>().SetMilitype(kDef.m_eMiliType);
        SetMaterial(kCommanderObj, m_eMySide);

        // ZF_Gong_Putong gives AC_RED. Otherwise a matching weapon gives AC_Super and anything
        // else gives AC_BLUE, and MT_Tower then overrides the result to AC_Super.
        BattlefieldArrowPool.eArrowColor eArrowClr = BattlefieldArrowPool.eArrowColor.AC_RED;
        if (m_kData.m_eZhanfa == EZhanfa.ZF_Gong_Putong)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_RED;
        else if (m_bHasMatchWeapon)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_Super;
        else
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_BLUE;
        if (m_kData.m_eMiliType == EMiliType.MT_Tower)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_Super;

        BOSS kCommanderUnit = null;
        int nUnitIdex = 0;
        // The commander takes unit index 0 and is added first, so m_lsUnits[0] is the commander.
        // UpdateFormationPosition skips that slot, and setDeath, which works from the back,
        // reaches it last.
        kCommanderUnit = new BOSS(kCommanderObj, this, nUnitIdex++, kDef.m_eMiliType);
        kCommanderObj.transform.position = kDef.m_kSpawnPoint;
        AddUnit(kCommanderUnit, true);
        kCommanderUnit.SetTargetPos(kDef.m_kSpawnPoint);
        kCommanderUnit.SetArrow(eArrowClr, attackHeight);
        // Neutral troops stop here with only the hidden commander.
        if (m_eMySide != ESide.SIDE_Neutral)
        {
            // nSoldires is the total unit count including the commander; every type other than the
            // three listed uses 1.
            int nSoldires = 0;
            if (m_kData.m_eMiliType == EMiliType.MT_QiBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_QIBING;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_GongBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_GONGBING;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_QiangBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_QIANGBING;
            }
            else
            {
                nSoldires = 1;
            }
            // Lower quality scales the count down. For example, a base count of 9 at Low gives
            // RoundToInt(2.25) = 2, so the loop below creates one NPC beside the commander. A base
            // count of 1 never yields an NPC at any quality.
            if (Singleton<QualityManager>.Instance().CurrentQualityLevel == QualityLevel.Medium)
            {
                nSoldires = Mathf.RoundToInt(nSoldires * 0.5f);
            }
            else if (Singleton<QualityManager>.Instance().CurrentQualityLevel == QualityLevel.Low)
            {
                nSoldires = Mathf.RoundToInt(nSoldires * 0.25f);
            }
            // Runs nSoldires - 1 times because the commander already fills one slot. Each NPC gets
            // the next unit index and a random animation speed between 0.8 and 1.2, and it starts
            // at the spawn point until formation targets spread the units out.
            for (int i = 0; i < nSoldires - 1; ++i)
            {
                GameObject kSoldire = ResourceMgr.SyncLoadResource(kDef.m_strUnitModel);
                kSoldire.transform.parent = Game.Instance().GetBattlefield().m_kSoldrieRoot.transform;
                SetMaterial(kSoldire, m_eMySide);

                MeshAnimation animation = kSoldire.GetComponent<MeshAnimation>();
                animation.SetSpeedScale(UnityEngine.Random.Range(0.8f, 1.2f));

                kSoldire.GetComponent<BattleWarriorModel>().SetMilitype(kDef.m_eMiliType);
                NPC kUnit = new NPC(kSoldire, this, nUnitIdex++, kDef.m_eMiliType);
                kUnit.SetArrow(eArrowClr, attackHeight);
                kSoldire.transform.position = kDef.m_kSpawnPoint;
                AddUnit(kUnit, false);
            }

            // These calls need the units to exist first. SetFormation reads the commander's
            // position, and CaculateHpPerSoldire divides HP by the final unit count.
            SetFormation(nSoldires);
            CaculateHpPerSoldire();
            loadEffect();
            loadSoldireAudio();
            // Only non-neutral troops register listeners; ReleaseResource and the finalizer remove
            // them.
            MessageHelper.AddListener<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);

            MessageHelper.AddListener<int>(MessageName.MN_BattleFrameChanged, OnMSGFrameChange);
        }
        IsInitialized = true;
    }

    /// <summary>
    /// Repeats the synchronous constructor's steps but yields a frame after several of them: after
    /// the attack manager, after the skill circle, after the commander, after each NPC, after the
    /// effects and after the audio. This spreads the loading over many frames, and IsInitialized
    /// becomes true only after the last step.
    /// </summary>
    private IEnumerator _Initialize(WarriorDesc kDef, bool bIsPlayer, WarriorList kMiliInfo, ESide eMySide, int nIndex)
    {
        int nUnitIndex = 0;

        float attackHeight = 0.0f;

        // Only this path stores the WarriorList that GetMilitary returns.
        m_kMiliInfo = kMiliInfo;
        m_kAttackMgr = new AttackTargetMgr(this);

        yield return null;

        m_kSkillRangeCircleObj = ResourceMgr.SyncLoadResource("Battlefield/skillCirclePrefab");
        m_kSkillRangeCircleObj.SetActive(false);
        _skillTargetCircle = m_kSkillRangeCircleObj.GetComponent<SkillTargetCircle>();
        yield return null;

        m_kData.m_fHP = kDef.m_fHP;
        m_kData.m_fHPInit = kDef.m_fHP;
        m_kData.m_eMiliType = kDef.m_eMiliType;
        m_kData.m_eZhanfa = (EZhanfa)(kDef.m_nZhanfa);
        m_kData.m_nSkillId = kDef.m_nSkillID;
        if (kDef.m_eMiliType > EMiliType.MT_GongBing)
        {
            m_kData.m_strName = CSVUtility.GetGolemName(kDef.m_csvid);
            CSVEquipmentGolem.Item equipCsv = CSVEquipmentGolem.Instance().GetItem(kDef.m_csvid);
            if (equipCsv != null)
            {
                attackHeight = equipCsv.fAttackHeight;
            }
        }
        else
        {
            attackHeight = 1.8f;

            m_kData.m_strName = CSVUtility.GetWarriorName(kDef.m_csvid);
            m_kData.m_strBigIcon = CSVUtility.GetWarriorBitIcon(kDef.m_csvid);
        }
        m_kData.m_nAdvLevel = kDef.m_nAdvLevel;
        m_kData.m_nLevel = kDef.m_nLevel;
        m_bHasMatchWeapon = kDef.m_bHasMatchWeapon;
        m_nCsvID = kDef.m_csvid;

        GameObject kCommanderObj = ResourceMgr.SyncLoadResource(kDef.m_strCommanderModel);
        kCommanderObj.transform.parent = Game.Instance().GetBattlefield().m_kSoldrieRoot.transform;
        kCommanderObj.GetComponent<BattleWarriorModel>().SetMilitype(kDef.m_eMiliType);
        SetMaterial(kCommanderObj, m_eMySide);

        BattlefieldArrowPool.eArrowColor eArrowClr = BattlefieldArrowPool.eArrowColor.AC_RED;
        if (m_kData.m_eZhanfa == EZhanfa.ZF_Gong_Putong)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_RED;
        else if (m_bHasMatchWeapon)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_Super;
        else
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_BLUE;
        if (m_kData.m_eMiliType == EMiliType.MT_Tower)
            eArrowClr = BattlefieldArrowPool.eArrowColor.AC_Super;

        BOSS kCommanderUnit = null;
        kCommanderUnit = new BOSS(kCommanderObj, this, nUnitIndex++, kDef.m_eMiliType);
        kCommanderObj.transform.position = kDef.m_kSpawnPoint;
        AddUnit(kCommanderUnit, true);
        kCommanderUnit.SetTargetPos(kDef.m_kSpawnPoint);
        kCommanderUnit.SetArrow(eArrowClr, attackHeight);
        yield return null;
        if (m_eMySide != ESide.SIDE_Neutral)
        {
            int nSoldires = 0;
            if (m_kData.m_eMiliType == EMiliType.MT_QiBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_QIBING;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_GongBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_GONGBING;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_QiangBing)
            {
                nSoldires = SanguoDef.MAX_SOLDIRE_QIANGBING;
            }
            else
            {
                nSoldires = 1;
            }
            if (Singleton<QualityManager>.Instance().CurrentQualityLevel == QualityLevel.Medium)
            {
                nSoldires = Mathf.RoundToInt(nSoldires * 0.5f);
            }
            else if (Singleton<QualityManager>.Instance().CurrentQualityLevel == QualityLevel.Low)
            {
                nSoldires = Mathf.RoundToInt(nSoldires * 0.25f);
            }
            for (int i = 0; i < nSoldires - 1; ++i)
            {
                GameObject kSoldire = ResourceMgr.SyncLoadResource(kDef.m_strUnitModel);
                kSoldire.transform.parent = Game.Instance().GetBattlefield().m_kSoldrieRoot.transform;
                SetMaterial(kSoldire, m_eMySide);

                MeshAnimation animation = kSoldire.GetComponent<MeshAnimation>();
                animation.SetSpeedScale(UnityEngine.Random.Range(0.8f, 1.2f));

                kSoldire.GetComponent<BattleWarriorModel>().SetMilitype(kDef.m_eMiliType);
                NPC kUnit = new NPC(kSoldire, this, nUnitIndex++, kDef.m_eMiliType);
                kUnit.SetArrow(eArrowClr, attackHeight);
                kSoldire.transform.position = kDef.m_kSpawnPoint;
                AddUnit(kUnit, false);
                yield return null;
            }

            SetFormation(nSoldires);
            CaculateHpPerSoldire();
            loadEffect();
            yield return null;
            loadSoldireAudio();
            yield return null;
            MessageHelper.AddListener<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);

            MessageHelper.AddListener<int>(MessageName.MN_BattleFrameChanged, OnMSGFrameChange);
        }
        IsInitialized = true;
    }

    /// <summary>
    /// This finalizer runs on the garbage collector's thread at an unknown time. ReleaseResource
    /// removes the listeners earlier, so they do not keep this object alive.
    /// </summary>
    ~Warrior()
    {
        Debug.Log("warrior " + m_nGlobalIndex + " is destructed");
        MessageHelper.RemoveListener<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);
        MessageHelper.RemoveListener<int>(MessageName.MN_BattleFrameChanged, OnMSGFrameChange);
    }

    /// <summary>
    /// False from construction until the last setup step of either constructor has run.
    /// </summary>
    public bool IsInitialized { get; private set; }

    public void SetForce(float fForce)
    {
        m_kData.m_fForce = fForce;
    }

    public void SetIntel(float fIntel)
    {
        m_kData.m_fIntel = fIntel;
    }

    public void SetSpeed(float fSpeed)
    {
        m_kData.m_fSpeed = fSpeed;
    }

    /// <summary>
    /// Stores the action for GetAction and for updateEffect, which shows the group effect only
    /// under GA_MOVE. It then starts any one-off sound or animation for that action.
    /// GA_HAND2HAND_ATTACK, GA_TUJI, GA_YINGJI, GA_QIANGJIAN and the values without a branch only
    /// store the action.
    /// </summary>
    public void SetAction(eGroupAction eAction)
    {
        m_eCurrentAction = eAction;
        if (eAction == eGroupAction.GA_GONGBING_SHEJI)
        {
            // Types after MT_GongBing crossfade every unit to the attack animation, and only
            // MT_Tower also plays the tower sound; the earlier types play just the bow sound.
            if (m_kData.m_eMiliType > EMiliType.MT_GongBing)
            {
                if (m_kData.m_eMiliType == EMiliType.MT_Tower)
                    m_kSoldireAudio.PlaySound(SoldireAudio.AudioType.AT_Tower);
                foreach (Unit kUnit in m_lsUnits)
                {
                    ResourceMgr.CrossfadeAnimation(kUnit.GetGameObject(), "attack");
                }
            }
            else
            {
                m_kSoldireAudio.PlaySound(SoldireAudio.AudioType.AT_BOW);
            }
        }
        else if (eAction == eGroupAction.GA_HAND2HAND_ATTACK)
        {
        }
        else if (eAction == eGroupAction.GA_MOVE)
        {
            // The move sound plays for every type; towers and turrets are instead crossfaded to
            // idle and set idle.
            m_kSoldireAudio.PlaySound(SoldireAudio.AudioType.AT_CAVALRY_MOVE);
            if (m_kData.m_eMiliType == EMiliType.MT_Tower || m_kData.m_eMiliType == EMiliType.MT_Turret)
            {
                foreach (Unit kUnit in m_lsUnits)
                {
                    ResourceMgr.CrossfadeAnimation(kUnit.GetGameObject(), "idle");
                    kUnit.Idle();
                }
            }
        }
        else if (eAction == eGroupAction.GA_TOWER_SHEJI)
        {
            // Tower shooting plays the tower sound with the attack animation; turret shooting
            // below changes the animation only.
            m_kSoldireAudio.PlaySound(SoldireAudio.AudioType.AT_Tower);
            foreach (Unit kUnit in m_lsUnits)
            {
                ResourceMgr.CrossfadeAnimation(kUnit.GetGameObject(), "attack");
            }
        }
        else if (eAction == eGroupAction.GA_TURRET_SHEJI)
        {
            foreach (Unit kUnit in m_lsUnits)
            {
                ResourceMgr.CrossfadeAnimation(kUnit.GetGameObject(), "attack");
            }
        }
        else if (eAction == eGroupAction.GA_TUJI)
        {
        }
        else if (eAction == eGroupAction.GA_YINGJI)
        {
        }
        else if (eAction == eGroupAction.GA_WIN)
        {
            // On a win only the types after MT_GongBing are returned to idle; the other types keep
            // their current animation.
            if (m_kData.m_eMiliType > EMiliType.MT_GongBing)
            {
                foreach (Unit kUnit in m_lsUnits)
                {
                    ResourceMgr.CrossfadeAnimation(kUnit.GetGameObject(), "idle");
                    kUnit.Idle();
                }
            }
        }
        else if (eAction == eGroupAction.GA_QIANGJIAN)
        {
        }
    }

    public eGroupAction GetAction()
    {
        return m_eCurrentAction;
    }

    /// <summary>
    /// Neutral troops get no audio object, so m_kSoldireAudio stays null for them.
    /// </summary>
    private void loadSoldireAudio()
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        GameObject kSound = ResourceMgr.SyncLoadResource("SoldireAudioPrefab");
        m_kSoldireAudio = kSound.GetComponent<SoldireAudio>();
    }

    /// <summary>
    /// MT_QiangBing, MT_GongBing and MT_QiBing get a Formation of nSoldires slots centred on the
    /// commander and first facing +Z. Every other type gets no Formation, so
    /// UpdateFormationPosition does nothing for it. For those types the commander is turned to face
    /// -X on the blue side and +X on the others.
    /// </summary>
    private void SetFormation(int nSoldires)
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        if (m_kData.m_eMiliType == EMiliType.MT_QiangBing)
        {
            m_kFormation = new Formation(Formation.eFormationType.FT_QIANG, m_kCommander.GetPos(), new Vector3(0.0f, 0.0f, 1.0f), nSoldires);
        }
        else if (m_kData.m_eMiliType == EMiliType.MT_GongBing)
        {
            m_kFormation = new Formation(Formation.eFormationType.FT_GONG, m_kCommander.GetPos(), new Vector3(0.0f, 0.0f, 1.0f), nSoldires);
        }
        else if (m_kData.m_eMiliType == EMiliType.MT_QiBing)
        {
            m_kFormation = new Formation(Formation.eFormationType.FT_QI, m_kCommander.GetPos(), new Vector3(0.0f, 0.0f, 1.0f), nSoldires);
        }
        else
        {
            if (m_eMySide == ESide.SIDE_Blue)
            {
                m_kCommander.GetGameObject().transform.LookAt(m_kCommander.GetGameObject().transform.position + new Vector3(-1.0f, 0.0f, 0.0f));
            }
            else
            {
                m_kCommander.GetGameObject().transform.LookAt(m_kCommander.GetGameObject().transform.position + new Vector3(1.0f, 0.0f, 0.0f));
            }
        }
    }

    /// <summary>
    /// Loads effects once during setup. Types after MT_GongBing get a hidden destroy effect. For
    /// tactics other than the _Putong ones, MT_QiangBing and MT_QiBing get a group effect whose
    /// prefab depends on m_bHasMatchWeapon. These are the same conditions under which updateEffect
    /// uses m_kGroupEffect.
    /// </summary>
    private void loadEffect()
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        if (m_kData.m_eMiliType > EMiliType.MT_GongBing)
        {
            m_kDestoryEffect = ResourceMgr.SyncLoadResource("Effect/Zzgf/Fx_QX_Die_prefab");
            m_kDestoryEffect.SetActive(false);
        }

        if (m_kData.m_eZhanfa == EZhanfa.ZF_Gong_Putong || m_kData.m_eZhanfa == EZhanfa.ZF_Qiang_Putong || m_kData.m_eZhanfa == EZhanfa.ZF_Qi_Putong)
        {
            //don't show effect
        }
        else
        {
            if (m_kData.m_eMiliType == EMiliType.MT_QiangBing)
            {
                if (m_bHasMatchWeapon)
                {
                    m_kGroupEffect = ResourceMgr.SyncLoadResource("Battlefield/SkillFxSting_Prefab");
                }
                else
                {
                    m_kGroupEffect = ResourceMgr.SyncLoadResource("Effect/Battle/fx_qiangtou");
                }
                // Caches the transform that updateEffect repositions every frame.
                m_kGroupTransform = m_kGroupEffect.transform;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_QiBing)
            {
                if (m_bHasMatchWeapon)
                {
                    m_kGroupEffect = ResourceMgr.SyncLoadResource("Battlefield/SkillFxToHit_Prefab");
                }
                else
                {
                    m_kGroupEffect = ResourceMgr.SyncLoadResource("Effect/Battle/fx_qibing_qiangtou");
                }
                m_kGroupTransform = m_kGroupEffect.transform;
            }
            else if (m_kData.m_eMiliType == EMiliType.MT_GongBing)
            {
            }
        }
    }

    /// <summary>
    /// Retextures a freshly loaded model by side; neutral models are left unchanged. Types after
    /// MT_GongBing swap the texture on renderers under children named zzgf_qi. Earlier types apply
    /// a soldiers_red_N or soldiers_blue_N texture to every renderer. If a texture fails to load,
    /// the error is logged and that renderer keeps its old texture.
    /// </summary>
    private void SetMaterial(GameObject kObj, ESide eMySide)
    {
        if (eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        // The tech data follows the field m_eMySide: attack data for SIDE_Red and defence data for
        // every other side.
        sanguoprotocol.TechRestraint kTechResData = null;
        if (m_eMySide == ESide.SIDE_Red)
        {
            kTechResData = Singleton<SYSBattleSystem>.Instance().m_kBattleData.attack.tech;
        }
        else
        {
            kTechResData = Singleton<SYSBattleSystem>.Instance().m_kBattleData.defence.tech;
        }

        if (m_kData.m_eMiliType > EMiliType.MT_GongBing)
        {
            string strTexture = "Model/Zzgf/";
            if (eMySide == ESide.SIDE_Red)
            {
                strTexture = strTexture + "zzgf_qi_red_d";
            }
            else
            {
                strTexture = strTexture + "zzgf_qi_blue_d";
            }

            // A foreach over a Transform visits only its direct children, so zzgf_qi must sit
            // directly under the model root.
            foreach (Transform kTrans in kObj.transform)
            {
                if (kTrans.name == "zzgf_qi")
                {
                    Renderer[] akRenderer = kTrans.GetComponentsInChildren<Renderer>();
                    foreach (var r in akRenderer)
                    {
                        Texture2D kTexture = Singleton<AssetLoader>.Instance().LoadTexture2D(strTexture);
                        if (kTexture != null)
                        {
                            // Assigning through r.material gives each renderer its own material
                            // instance, so the shared material asset is not modified.
                            r.material.mainTexture = kTexture;
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("can't find texture '" + strTexture + "'");
                        }
                    }
                }
            }
        }
        else
        {
            int nTechLevel = 1;
            float fCurTech = 0.0f;
			float fTotalTech = 0.0f;

			// fTotalTech is this type's restraint factor minus 1, read from fQiToGong, fQiangToQi
			// or fGongToQiang.
			switch ( m_kData.m_eMiliType)
			{
				case EMiliType.MT_QiBing:
					fTotalTech = kTechResData.fQiToGong - 1;
					break;
				case EMiliType.MT_QiangBing:
					fTotalTech = kTechResData.fQiangToQi - 1;
					break;
				case EMiliType.MT_GongBing:
					fTotalTech = kTechResData.fGongToQiang - 1;
					break;
				default:
					break;
			}

			if(0 >= nTechLevel)
			{
				kTechResData = Singleton<SYSBattleSystem>.Instance().m_kBattleData.attack.tech;
				switch ( m_kData.m_eMiliType)
				{
					case EMiliType.MT_QiBing:
						fTotalTech = kTechResData.fQiToGong - 1;
						break;
					case EMiliType.MT_QiangBing:
						fTotalTech = kTechResData.fQiangToQi - 1;
						break;
					case EMiliType.MT_GongBing:
						fTotalTech = kTechResData.fGongToQiang - 1;
						break;
					default:
						break;
				}

				foreach (KeyValuePair<int, CSVTechLevel.Item> kvPair in CSVTechLevel.Instance().m_kItems)
				{
					if((int)m_kData.m_eMiliType == (kvPair.Key/1000) - 1)
					{
						fCurTech += kvPair.Value.fResBonus;
						if (Mathf.Approximately(fCurTech, fTotalTech))
						{
							nTechLevel = (kvPair.Key % 1000)/100;
							break;
						}
					}
				}
			}

			string strTexture = "soldiers_";

			// The level is clamped to 1..4 before it goes into the name: 5 or more becomes 4, and
			// 0 or less becomes 1. For example, level 6 on the red side gives soldiers_red_4.
			if(5<=nTechLevel)
			{
				nTechLevel = 4;
			}
			if(0>=nTechLevel)
			{
				nTechLevel = 1;
			}
            if (eMySide == ESide.SIDE_Red)
            {
                strTexture = strTexture + "red_" + nTechLevel;

                
            }
            else
            {
                strTexture = strTexture + "blue_" + nTechLevel;
                
            }

            Renderer[] kRenderer = kObj.GetComponentsInChildren<Renderer>();
            foreach (var r in kRenderer)
            {
                Texture2D kTexture = Singleton<AssetLoader>.Instance().LoadTexture2D(strTexture);
                if (kTexture != null)
                {
                    r.material.mainTexture = kTexture;
                }
                else
                {
                    UnityEngine.Debug.LogError("can't find texture '" + strTexture + "'");
                }
            }
        }
    }

    private void ChageMaterial(GameObject kObj, ESide eMySide)
    {
        if (eMySide == ESide.SIDE_Blue)
        {
            Renderer[] kRenderer = kObj.GetComponentsInChildren<Renderer>();
            foreach (var r in kRenderer)
            {
                if (r.material.mainTexture == null)
                {
                    continue;
                }
                string strTexture = r.material.mainTexture.name;
                if (strTexture.Contains("red"))
                {
                    strTexture = strTexture.Replace("red", "blue");
                    Texture2D kTexture = Singleton<AssetLoader>.Instance().LoadTexture2D(strTexture);
                    if (kTexture != null)
                    {
                        r.material.mainTexture = kTexture;
                    }
                    else
                    {
                        
                        UnityEngine.Debug.LogError("can't find texture '" + strTexture + "'");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the trap effect through the battlefield's HP UI manager, keyed by this troop's global
    /// index.
    /// </summary>
    public void PlayTrapEffect()
    {
        Game.Instance().GetBattlefield().GetUIHPMgr().PlayFx(m_nGlobalIndex, "Effect/Battle/fx_xianjing_zi");
    }

    /// <summary>
    /// Does nothing when there is no destroy effect, which loadEffect creates only for types after
    /// MT_GongBing. Otherwise the effect's forward axis is turned onto the camera's forward axis,
    /// the effect is placed at the commander and replayed, and each unit is paused, given the die
    /// animation and has its zzgf_qi children hidden.
    /// </summary>
    public void PlayDestroyEffect()
    {
        if (m_kDestoryEffect == null)
        {
            return;
        }
        Quaternion rota = Quaternion.FromToRotation(Vector3.forward,
            UnityEngine.Camera.main.transform.forward);
        m_kDestoryEffect.transform.rotation = rota;
        m_kDestoryEffect.transform.position = m_kCommander.GetPos();
        m_kDestoryEffect.SetActive(true);
        ResourceMgr.ReplayAnimation(m_kDestoryEffect);
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.Pause();
            kUnit.PlayAnim("die");
            foreach (Transform tr in kUnit.GetGameObject().transform)
            {
                if (tr.name == "zzgf_qi")
                {
                    tr.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Maps the damage type to an effect prefab path. Any type not listed leaves the path as
    /// string.Empty, which is still passed to PlayFx.
    /// </summary>
    public void PlayAttackEffect(EDamageType eDmg)
    {
        string strEffectPath = string.Empty;
        switch (eDmg)
        {
            case EDamageType.DT_Qiangjian:
                strEffectPath = "Effect/Battle/fx_qiangji_zi";
                break;
            case EDamageType.DT_Yingji:
                strEffectPath = "Effect/Battle/fx_yingji_zi";
                break;
            case EDamageType.DT_Guanchuansheji:
                strEffectPath = "Effect/Battle/fx_guanshe_zi";
                break;
            case EDamageType.DT_Tuji:
                strEffectPath = "Effect/Battle/fx_tuji_zi";
                break;
        }
        Game.Instance().GetBattlefield().GetUIHPMgr().PlayFx(m_nGlobalIndex, strEffectPath);
    }

    /// <summary>
    /// Runs from Update. The _Putong tactics have no group effect. When the commander is dead the
    /// effect is hidden. Otherwise, for MT_QiangBing and MT_QiBing, it is visible only while the
    /// action is GA_MOVE and is kept 3 units ahead of the commander with the commander's rotation;
    /// a commander at (10,0,5) facing +X puts it at (13,0,5).
    /// </summary>
    private void updateEffect()
    {
        if (m_kData.m_eZhanfa == EZhanfa.ZF_Gong_Putong
            || m_kData.m_eZhanfa == EZhanfa.ZF_Qiang_Putong
            || m_kData.m_eZhanfa == EZhanfa.ZF_Qi_Putong)
        {
            //don't show effect
        }
        else
        {
            if (m_kCommander != null && m_kCommander.GetDeath())
            {
                if (m_kGroupEffect != null && m_kGroupEffect.activeSelf)
                    m_kGroupEffect.SetActive(false);
            }
            else
            {
                if (m_kCommander != null && m_kData.m_eMiliType == EMiliType.MT_QiangBing)
                {
                    if (m_eCurrentAction == eGroupAction.GA_MOVE)
                    {
                        // Checking activeSelf first avoids calling SetActive when the state
                        // already matches.
                        if (!m_kGroupEffect.activeSelf)
                        {
                            m_kGroupEffect.SetActive(true);
                        }
                    }
                    else
                    {
                        if (m_kGroupEffect.activeSelf)
                        {
                            m_kGroupEffect.SetActive(false);
                        }
                    }
                    m_kGroupTransform.position = m_kCommander.GetPos() + m_kCommander.GetTransform().forward * 3.0f;
                    m_kGroupTransform.rotation = m_kCommander.GetTransform().rotation;
                }
                else if (m_kCommander != null && m_kData.m_eMiliType == EMiliType.MT_QiBing)
                {
                    if (m_eCurrentAction == eGroupAction.GA_MOVE)
                    {
                        if (!m_kGroupEffect.activeSelf)
                        {
                            m_kGroupEffect.SetActive(true);
                        }
                    }
                    else
                    {
                        if (m_kGroupEffect.activeSelf)
                        {
                            m_kGroupEffect.SetActive(false);
                        }
                    }
                    m_kGroupTransform.position = m_kCommander.GetPos() + m_kCommander.GetTransform().forward * 3.0f;
                    m_kGroupTransform.rotation = m_kCommander.GetTransform().rotation;
                }
            }
        }
    }
    private void updateForce()
    {
    }

    /// <summary>
    /// Passes the flag to every unit in m_lsUnits and to m_kCommander.
    /// </summary>
    public void SetTargetTower(bool bTower)
    {
        foreach (Unit kUind in m_lsUnits)
        {
            kUind.SetTargetTower(bTower);
        }
        m_kCommander.SetTargetTower(bTower);
    }

    /// <summary>
    /// Neutral troops drop every non-commander unit and hide the commander. m_kCommander is set
    /// only from the unit flagged as commander, so it must be added before anything reads the
    /// commander.
    /// </summary>
    private void AddUnit(Unit kUnit, bool bIsCommander)
    {
        if (m_eMySide == ESide.SIDE_Neutral && bIsCommander == false)
        {
            return;
        }

        m_lsUnits.Add(kUnit);
        if (bIsCommander)
        {
            m_kCommander = kUnit;
            if (m_eMySide == ESide.SIDE_Neutral)
            {
                m_kCommander.Hide();
            }
        }
    }
    
    /// <summary>
    /// Sets the commander's target and a constant velocity that covers the distance in fTime;
    /// moving from (0,0,0) to (6,0,0) with fTime 2 gives a velocity of (3,0,0).
    /// </summary>
    public void CommanderGoto(Vector3 kNewPos, float fTime)
    {
        m_kCommander.SetTargetPos(kNewPos);
        Vector3 kVel = (kNewPos - m_kCommander.GetPos()) / fTime;
        m_kCommander.SetVel(kVel);
    }

    /// <summary>
    /// Spreads current HP evenly over all units, dead ones included, so SomeBodyDeath can turn HP
    /// into an alive count; 1000 HP over 10 units gives 100 each. It runs at setup and after each
    /// heal but not after damage, so damage keeps the per-unit value fixed.
    /// </summary>
    private void CaculateHpPerSoldire()
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        m_fHPPerSoldire = m_kData.m_fHP / m_lsUnits.Count;
    }

    public int GetUnitCount()
    {
        return m_lsUnits.Count;
    }

    /// <summary>
    /// Returns null for neutral troops; otherwise an index outside 0..Count-1 throws from the list.
    /// </summary>
    public Unit GetUnitAt(int nIndex)
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return null;
        }
        return m_lsUnits[nIndex];
    }

    /// <summary>
    /// Per-frame tick for non-neutral troops. It updates every unit and the group effect, and
    /// reports the commander's position to the path arrow for red troops whose type is MT_GongBing
    /// or earlier. It then moves the skill circle under the commander while keeping the circle's
    /// own height.
    /// </summary>
    public void Update(float fDelta)
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return;
        }
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.Update(fDelta);
        }


        updateEffect();
        updateBuffFx();

        if(m_eMySide == ESide.SIDE_Red && 
            Game.Instance().GetBattlefield().GetPathArrow() != null &&
            m_kData.m_eMiliType <= EMiliType.MT_GongBing )
        {
            Game.Instance().GetBattlefield().GetPathArrow().UpdateTroopPosition(m_nGlobalIndex, m_kCommander.GetPos());
        }

        //target circle follow commander
        Vector3 pos = GetCommander().GetPos();
        pos.y = m_kSkillRangeCircleObj.transform.position.y;
        m_kSkillRangeCircleObj.transform.position = pos;
    }

    public Unit GetCommander()
    {
        return m_kCommander;
    }

    /// <summary>
    /// Moves the formation to the commander's position and direction, then gives units 1..Count-1
    /// their slot positions. Index 0 is skipped because it is the commander, and dead units still
    /// receive targets.
    /// </summary>
    public void UpdateFormationPosition()
    {
        if (m_eMySide == ESide.SIDE_Neutral || m_kFormation == null)
        {
            return;
        }
        m_kFormation.SetCammanderPosAndDir(m_kCommander.GetPos(), m_kCommander.GetDir());
        for (int i = 1; i < m_lsUnits.Count; ++i)
        {
            m_lsUnits[i].SetTargetPos(m_kFormation.GetPosG(i));
        }
    }

    /// <summary>
    /// Returns the first living unit at or after nStart, or null when none is found. Unlike the
    /// reverse search, it does not return early for neutral troops.
    /// </summary>
    public Unit FindFirstAliveUnit(int nStart)
    {
        for (int i = nStart; i < m_lsUnits.Count; ++i)
        {
            if (m_lsUnits[i].GetDeath() == false)
            {
                return m_lsUnits[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Searches from nStart down to 0, so nStart must be below the unit count.
    /// </summary>
    public Unit FindFirstAliveUnitReverse(int nStart)
    {
        if (m_eMySide == ESide.SIDE_Neutral)
        {
            return null;
        }
        for (int i = nStart; i >= 0; --i)
        {
            if (m_lsUnits[i].GetDeath() == false)
            {
                return m_lsUnits[i];
            }
        }
        return null;
    }

    public WarriorList GetMilitary()
    {
        return m_kMiliInfo;
    }

    /// <summary>
    /// Forces the change negative, so 250 and -250 both take 1000 HP down to 750. Units are then
    /// killed to match the new HP, and the amount is added to the WarriorData damage record for its
    /// display type and once-flag, which OnMSGFrameChange later reports.
    /// </summary>
    public void HpChangeDecrese(float fChange, EDamageType eType, bool bOnce)
    {
        if (fChange > 0)
        {
            fChange = -fChange;
        }
        m_kData.m_fHP += fChange;

        SomeBodyDeath(fChange);

        float fDmg = Mathf.Abs(fChange);
        
        ESkillUIEffectType eDmg = CSVUtility.GetDamageNumShowType(eType);
        WarriorData.DamageData dt = m_kData.GetDamageData(eDmg, bOnce);
        if (dt != null)
        {
            dt.fDamage += fDmg;
            // A record with no open window (start frame 0 or below) opens one at the current
            // battle frame.
            if (dt.nStartFrame <= 0)
            {
                dt.nStartFrame = m_nCurFrame;
            }
            // Zero damage pushes the start frame one frame later, which delays when a per-second
            // record reaches m_nFramesPerSecond in OnMSGFrameChange.
            if(Mathf.Approximately(0.0f,fDmg))
            {
                dt.nStartFrame++;
            }
        }
    }

    /// <summary>
    /// Negative input is logged and its sign flipped, so HP always rises by the magnitude, and
    /// nothing caps it at m_fHPInit. The cure is added to the WarriorData cure record, and the
    /// per-unit HP is then recomputed from the new total.
    /// </summary>
    public void HpChangeIncrease(float fChange, bool bOnce)
    {
        if (fChange < 0)
        {
            UnityEngine.Debug.LogError("HpChageIncrease can't accept a nagtive value ");
            fChange = -fChange;
        }
        m_kData.m_fHP += fChange;

        WarriorData.CureData cd = m_kData.GetCureData(bOnce);
        if (cd != null)
        {
            cd.fCure += fChange;
            if (cd.nStartFrame <= 0)
            {
                cd.nStartFrame = m_nCurFrame;
            }
        }

        CaculateHpPerSoldire();
    }


    /// <summary>
    /// Turns HP into a target alive count, ceil(HP / HP per unit) with a floor of 0, and kills the
    /// surplus. With 100 HP per unit, 10 alive and HP now 750, ceil(7.5) = 8, so 2 units die. A
    /// target above the alive count, as after a heal, kills no one and revives no one.
    /// </summary>
    private void SomeBodyDeath(float fDecrase)
    {
        int nCurDeahter = Mathf.Max(0, Mathf.CeilToInt(m_kData.m_fHP / m_fHPPerSoldire));
        int nAliveCount = GetAliveCount();

        int nShouldDeathCount = nAliveCount - nCurDeahter;

        if (nShouldDeathCount < 0)
        {
            nShouldDeathCount = 0;
        }

        setDeath(nShouldDeathCount);
    }

    /// <summary>
    /// Dead units are skipped; every living unit, commander included, aims its ranged attack at the
    /// same point.
    /// </summary>
    public void SetLongDistanceAttackTarget(Vector3 kTarget)
    {
        foreach (Unit kUnit in m_lsUnits)
        {

            if (kUnit.GetDeath())
            {
                continue;
            }
            kUnit.LongDistanceAttack(kTarget);
        }
    }

    private int GetAliveCount()
    {
        int nAliveCount = 0;
        foreach (Unit kUnit in m_lsUnits)
        {
            if (kUnit.GetDeath() == false)
            {
                nAliveCount++;
            }
        }
        return nAliveCount;
    }

    /// <summary>
    /// Kills up to nCount living units from the end of the list backwards, skipping dead ones. For
    /// each death it broadcasts MN_SoldireDead with the troop's global index and the unit's list
    /// index.
    /// </summary>
    private void setDeath(int nCount)
    {
        int nDeath = nCount;
        for (int i = m_lsUnits.Count - 1; i >= 0; --i)
        {
            if (nDeath == 0)
            {
                break;
            }
            Unit kUnit = m_lsUnits[i];
            if (kUnit.GetDeath() == false)
            {
                kUnit.SetDeath();
                MessageHelper.Broadcast<int, int>(MessageName.MN_SoldireDead, m_nGlobalIndex, i);
                nDeath--;
            }
        }
    }

    /// <summary>
    /// Hides the group effect and clears the fx, skill buff, passive skill and HP bar entries that
    /// the battlefield keeps under m_nGlobalIndex, then marks the troop dead. Units and loaded
    /// objects remain until ReleaseResource.
    /// </summary>
    public void SetAllDeath()
    {
        if (m_kGroupEffect != null)
        {
            showFx(false);
        }

        Game.Instance().GetBattlefield().GetFxPool().RemoveWarriorFx(m_nGlobalIndex);
        Game.Instance().GetBattlefield().GetSkillBuffFxManager().RemoveWarriorSkillBuff(m_nGlobalIndex);
        Game.Instance().GetBattlefield().GetPassiveSkillFxManager().RemovePassiveSkillFx(m_nGlobalIndex);
        Game.Instance().GetBattlefield().GetUIHPMgr().SetNotInUse(m_nGlobalIndex);
        m_bWarriorDead = true;
    }

    public void Pause()
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.Pause();
        }
    }

    public void Resume()
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.Resume();
        }
    }

    public void Idle()
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.Idle();
        }
    }

    private void updateBuffFx()
    {

    }


    public AttackTargetMgr GetAttackTargetMgr()
    {
        return m_kAttackMgr;
    }

    /// <summary>
    /// Toggles both the particle emitters and the active state of the group effect; does nothing
    /// when there is no group effect.
    /// </summary>
    private void showFx(bool bShow)
    {
        if (m_kGroupEffect == null)
        {
            return;
        }
        if (bShow)
        {
            ResourceMgr.StartParticleEmitters(m_kGroupEffect);
            m_kGroupEffect.SetActive(true);
        }
        else
        {
            ResourceMgr.StopParticleEmitters(m_kGroupEffect);
            m_kGroupEffect.SetActive(false);
        }
    }

    public void SetWin()
    {
    }
    /// <summary>
    /// Every unit, dead or alive, is flagged with the trap and the given direction.
    /// </summary>
    public void SetSufferTrap(Vector3 kTujiDir)
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.SetSufferTrap(true);
            kUnit.SetSufferTrapDir(kTujiDir);
        }
    }
    public void SetSufferTuji(Vector3 kTujiDir)
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.SetSufferTuji(true);
            kUnit.SetSufferTujiDir(kTujiDir);
        }
    }
    public void SetSufferYingji()
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            kUnit.SetSufferYingji(true);
        }
    }

    /// <summary>
    /// Only units that have a FadeBlackCtrl are changed.
    /// </summary>
    public void SetRecvFadeMSG(bool bRecv)
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            if (kUnit.m_kFadeBlackCtrl != null)
            {
                kUnit.m_kFadeBlackCtrl.SetRecieveMSG(bRecv);
            }
        }
    }

    /// <summary>
    /// Handles MN_ObjectFadeBlack: hides the group effect when fading to dark and shows it again
    /// when returning to normal. Showing it here ignores the current action, but the next
    /// updateEffect hides it again unless the action is GA_MOVE.
    /// </summary>
    private void OnMSGObjectFadeBlack(FadeBlackCtrl.FadeOP eFadeOp)
    {
        if (eFadeOp == FadeBlackCtrl.FadeOP.FS_NORMAL_TO_DARK)
        {
            showFx(false);
        }
        else if (eFadeOp == FadeBlackCtrl.FadeOP.FS_DARK_TO_NORMAL)
        {
            showFx(true);
        }
    }

    /// <summary>
    /// Handles MN_BattleFrameChanged: stores the frame for the HP methods and turns open records
    /// into dirty counts. A per-second record becomes dirty once m_nFramesPerSecond frames have
    /// passed since it opened, then closes with -1; at 30 frames per second, a record opened at
    /// frame 100 fires at frame 130. A once-damage record with nonzero damage is raised every frame
    /// while its window stays open. A once-cure record fires a single time and closes.
    /// </summary>
    private void OnMSGFrameChange(int nCurFrame)
    {
        m_nCurFrame = nCurFrame;

        //damage effect
        foreach (ESkillUIEffectType eType in System.Enum.GetValues(typeof(ESkillUIEffectType)))
        {
            foreach (WarriorData.DamageData dt in m_kData.m_DamageData[eType])
            {
                if (dt.nStartFrame > 0)
                {
                    //damage per second effect
                    if (dt.bOnce == false)
                    {
                        if (m_nCurFrame - dt.nStartFrame >= Singleton<SYSBattleSystem>.Instance().m_nFramesPerSecond)
                        {
                            dt.nDirty++;
                            dt.nStartFrame = -1;
                        }
                    }
                    else //damage once effect
                    {
                        if (Mathf.Approximately(0, dt.fDamage) == false)
                        {
                            dt.nDirty++;//damage
                        }
                    }
                }
            }
        }

        //cure effect
        foreach (WarriorData.CureData cd in m_kData.m_CureData)
        {
            if (cd.nStartFrame > 0)
            {
                //cure per second effect
                if (cd.bOnce == false)
                {
                    if (m_nCurFrame - cd.nStartFrame >= Singleton<SYSBattleSystem>.Instance().m_nFramesPerSecond)
                    {
                        cd.nDirty++;
                        cd.nStartFrame = -1;
                    }
                }
                else //once cure effect
                {
                    cd.nDirty++;
                    cd.nStartFrame = -1;
                }
            }
        }
    }

    /// <summary>
    /// Only units that have a FadeBlackCtrl receive the fade operation.
    /// </summary>
    public void SetFadeType(FadeBlackCtrl.FadeOP eType)
    {
        foreach (Unit kUnit in m_lsUnits)
        {
            if (kUnit.m_kFadeBlackCtrl != null)
            {
                kUnit.m_kFadeBlackCtrl.SetFadeOp(eType);
            }
        }
    }

    /// <summary>
    /// Shows or hides the circle using SkillTargetCircle.Color.UNKNOWN.
    /// </summary>
    public void SetSkillRangeCircle(bool show)
    {
        SetSkillRangeCircle(show, SkillTargetCircle.Color.UNKNOWN);
    }

    /// <summary>
    /// The color is set only when showing and when the SkillTargetCircle component exists; the
    /// object is toggled in either case.
    /// </summary>
    public void SetSkillRangeCircle(bool show, SkillTargetCircle.Color color)
    {
        if (show && _skillTargetCircle != null)
        {
            _skillTargetCircle.SetColor(color, 14);
        }
        m_kSkillRangeCircleObj.SetActive(show);
    }

    public string GetName()
    {
        return m_kData.m_strName;
    }

    public string GetCardTexture()
    {
        return m_kData.m_strBigIcon;
    }

    public int GetSkillID()
    {
        return m_kData.m_nSkillId;
    }

    public float GetHP()
    {
        return m_kData.m_fHP;
    }

    public float GetForce()
    {
        return m_kData.m_fForce;
    }

    public float GetIntel()
    {
        return m_kData.m_fIntel;
    }

    /// <summary>
    /// The troop's position is its commander's position.
    /// </summary>
    public Vector3 GetPos()
    {
        return m_kCommander.GetPos();
    }

    /// <summary>
    /// Current HP as a fraction of starting HP, so 750 of 1000 gives 0.75. Heals are not capped, so
    /// the value can exceed 1.
    /// </summary>
    public float GetHPPercent()
    {
        return m_kData.m_fHP / m_kData.m_fHPInit;
    }

    public WarriorData GetData()
    {
        return m_kData;
    }

    public int GetCSVID()
    {
        return m_nCsvID;
    }

    /// <summary>
    /// Tears the troop down. It unregisters both listeners so the message system stops calling this
    /// object and releases the attack manager. It destroys the audio object, every unit's
    /// GameObject, the group and destroy effects and the skill circle, then clears the references.
    /// Update and GetPos read the commander, so they must not run afterwards.
    /// </summary>
    public void ReleaseResource()
    {
        MessageHelper.RemoveListener<FadeBlackCtrl.FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);
        MessageHelper.RemoveListener<int>(MessageName.MN_BattleFrameChanged, OnMSGFrameChange);
        m_kAttackMgr.ReleaseResource();
        UnityEngine.Object.Destroy(m_kSkillRangeCircleObj);
        m_kSkillRangeCircleObj = null;
        if (m_kSoldireAudio != null)
        {
            UnityEngine.Object.Destroy(m_kSoldireAudio.gameObject);
            m_kSoldireAudio = null;
        }
        else
        {
            m_kSoldireAudio = null;
        }

        // Each unit's GameObject is destroyed before the list is cleared.
        for (int i = 0; i < m_lsUnits.Count; ++i)
        {
            UnityEngine.Object.Destroy(m_lsUnits[i].GetGameObject());
        }
        m_lsUnits.Clear();
        m_kCommander = null;

        UnityEngine.Object.Destroy(m_kGroupEffect);
        m_kGroupEffect = null;
        m_kGroupTransform = null;
        UnityEngine.Object.Destroy(m_kDestoryEffect);
        m_kDestoryEffect = null;

        UnityEngine.Object.Destroy(m_kSkillRangeCircleObj);
        m_kSkillRangeCircleObj = null;
        _skillTargetCircle = null;
    }

    /// <summary>
    /// The same object as m_lsUnits[0], set by AddUnit.
    /// </summary>
    private Unit m_kCommander;
    private Formation m_kFormation;
    /// <summary>
    /// The commander first, then the NPCs in creation order. setDeath's back-to-front order and the
    /// formation slot indices refer to these positions.
    /// </summary>
    private List<Unit> m_lsUnits = new List<Unit>();
    private WarriorList m_kMiliInfo;
    private AttackTargetMgr m_kAttackMgr;
    /// <summary>
    /// Holds HP, starting HP, names, stats, and the damage and cure records shared by the HP
    /// methods and OnMSGFrameChange.
    /// </summary>
    private WarriorData m_kData = new WarriorData();
    private SoldireAudio m_kSoldireAudio;
    /// <summary>
    /// The last battle frame received through MN_BattleFrameChanged, used as the start frame for
    /// new damage and cure records.
    /// </summary>
    private int m_nCurFrame;
    /// <summary>
    /// The HP each unit stands for. It stays 0 for neutral troops, whose setup skips the
    /// calculation.
    /// </summary>
    private float m_fHPPerSoldire = 0.0f;
    public int m_nCsvID;
    private bool m_bHasMatchWeapon;
    /// <summary>
    /// Set by SetAllDeath.
    /// </summary>
    public bool m_bWarriorDead = false;
    /// <summary>
    /// Group effect shown while moving. It exists only for MT_QiangBing and MT_QiBing with a tactic
    /// other than the _Putong ones.
    /// </summary>
    private GameObject m_kGroupEffect = null;
    private Transform m_kGroupTransform = null;
    /// <summary>
    /// Destroy effect, created only for types after MT_GongBing and kept hidden until
    /// PlayDestroyEffect.
    /// </summary>
    private GameObject m_kDestoryEffect = null;
    private GameObject m_kSkillRangeCircleObj = null;
    private SkillTargetCircle _skillTargetCircle = null;
    private eGroupAction m_eCurrentAction = eGroupAction.GA_IDLE;
    private bool m_bTargetTower = false;
}
