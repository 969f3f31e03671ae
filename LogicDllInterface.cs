/*
 * Binds a native battle-calculation library through P/Invoke and exposes it to the rest of the
 * game as static members, so no instance of the component is needed. Configuration tables reach
 * the library as CSV row objects: each wrapper unpacks one row field by field into a positional
 * native call. Warrior descriptions, side settings and equipment are added the same way. Fight and
 * GoNextRound then drive the computation, and many getters read back each round's actions,
 * targets, stats and final result. The one piece of managed state is the static serializer, shared
 * by every caller of the byte-conversion helper.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.IO;
using ProtoBuf;

/// <summary>
/// Every extern here uses the Cdecl convention and an Ansi CharSet. No signature passes a string or
/// char, so the CharSet setting changes nothing about how these arguments are marshaled. The empty
/// Start and Update mean attaching the component has no runtime effect; the library is reached only
/// through the static members.
/// </summary>
public class LogicDllInterface : MonoBehaviour {
    /// <summary>
    /// Every DllImport in the class names this one library, so changing the constant retargets all
    /// entry points at once. The runtime resolves the bare name using the platform's usual library
    /// naming when the first extern is called, not when the class loads.
    /// </summary>
    private const string DLL_NAME = "LogicDll";
    
    
    //回合结算Buff缓存大小
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetResultBuffSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern int GetResultBuffSize();

    //清除武将描述列表
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "NewClearWarriorDesc", CallingConvention = CallingConvention.Cdecl)]
    private static extern void NewClearWarriorDesc();

    //添加武将描述
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddWarriorDesc", CallingConvention = CallingConvention.Cdecl)]
    private static extern int AddWarriorDesc(
        int iSideType, 
        float fForce, 
        float fIntelligence, 
        float fTroops, 
        float fMorale, 
        int nSkillID, 
        int nMiliType, 
        int nZhanfa,
        float fStartPosX,
        float fStartPosY,
        int nNation,
        int csvid,
        int nLevel,
        int nSkillPriority,
        int nGender,
        int nAbility,
        float fAttackRange,
        float fSpeed,
        int bCreated
    );

    //添加武将被动技能ID
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddWarriorPassives", CallingConvention = CallingConvention.Cdecl)]
    public static extern void AddWarriorPassives(int nIndex, int nID);

    //添加伤害公式
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddDamageParams", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddDamageParams(
        int id, 
        float fDefForceCoef, 
        float fHPTroopsCoef, 
        float fHand2HandRadius,
        float fArcherShootRadius,
        float fArcherShootRadiusLong,
        float fSkillRadius, 
        float fMoralIncrease, 
        float fQiangjianRadius,
        float fIntelSkillBaseParam1,
        float fIntelSkillBaseParam2,
        float fIntelSkillBaseParam3,
        float fIntelSkillDamageRatioParam,
        float fSputterRadius,
        float fRealDamageCeof
    );

    //添加武将技能描述
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddSkillDescList", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddSkillDescList(
        int id,
        int nIndex,
        int weatherid,
        int nExType,
        int nExCondition,
        int nTarget,
        int nDisplayType,
        int nDamageType,
        float fNeedMoral,
        int nType,
        int nRange,
        int nLifeRound,
        float fSpeed,
        float fBaseCureValue,
        float fBaseDamageValue1,
        float fBaseDamageValue2,
        float fForceEffect,
        float fIntelligenceEffect
    );
    
    //添加伤害参数调整表项
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddSkillCondition", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddSkillCondition(
        int nID,
        float fBegin,       // 伤害参数调整区间下限
        float fEnd,         // 伤害参数调整区间上限
        float fStepInterval,        // 伤害参数调整步长
        float fBaseValue,
        float fStepValue
    );

    //添加被动技能
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddPassSkills", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddPassSkills(
        int	nID,
        int ePassiveSkill,
        int nCondition,
        int	nRenewRound,
        int	nKeepRound,
        int	nTarget,
        float	fPKChance,
        int	nPKKilled,
        float	fResistDebuff,
        float	fDamageToSexUp,
        float	fMagicDamageUp,
        float	fMagicResist,
        float	fPhysicalUp,
        float	fPhysicalResist,        
        float	fPhysicalDefence,
        float	fQiangResist,
        float	fQiResist,
        float	fGongResist,
        float	fTroopBuffs,
        float	fSpeed,
        float	fCritChance,
        float	fShieldChance,
        float	fHujia,
        float	fPojia,
        float	fKangxing,
        float	fPofa,
        float	fTiebi,
        float	fChuantou
    );

    //添加位置描述
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddPathList", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddPathList(
        int id,
        float fx0,
        float fz0,
        float fx1,
        float fz1,
        float fx2,
        float fz2,
        float fx3,
        float fz3,
        float fx4,
        float fz4
    );

    //添加兵种克制表
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddMiliRestraint", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddMiliRestraint(
        int id,
        float fRestraint0,
        float fRestraint1,
        float fRestraint2
    );

    //添加特殊普攻配置
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddSpecialAttack", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddSpecialAttack(
        int id,
        float fForce
    );

    //添加阵法
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddZhanfa", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddZhanfa(
        int id,
        int nType,
        int nPath,
        int nMethod,
        int nFormatioin,
        float fMoveSpeed
    );

    //开始战斗
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "Fight", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Fight(int nRandSeed , bool bPKOpen);

    //执行下一回合计算
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GoNextRound", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GoNextRound(int nSkillCaster);

    //返回当前已推演的回合数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetCurResolvedRound", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetCurResolvedRound();

    //返回战斗是否结束，若结束了则调用此函数之后立即表演
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetBattleFinished", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetBattleFinished();

    //返回战斗最后计算的结果，是否红方胜利
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetRedSideWin", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetRedSideWin();

    //添加计策克制
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddTechRestraint", CallingConvention = CallingConvention.Cdecl)]
    public static extern void AddTechRestraint(int eSide, float fQiangToQi, float fQiToGong, float fGongToQiang);

    //返回计策释放回合数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetSkillTime", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetSkillTime(int nSkillID, int nSkillIndex, float fCasterIntelligence, ref int nBaseRound, ref int nAddRound);

    //返回计策效果，fCure为回血效果(回复或吸血)，fDamage回伤害效果  废弃
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetSkillDamage", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetSkillDamage(int nSkillID, int nSkillIndex, float fCasterIntelligence, ref float fDamage);

    //返回计策效果，fCure为回血效果(回复或吸血)，fDamage回伤害效果
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetSkillCure", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetSkillCure(int nSkillID, int nSkillIndex, float fCasterIntelligence, ref float fCure);

    //设置每秒渲染帧数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetFramesPerSecond", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetFramesPerSecond(int nFrames);

    //获取每秒渲染帧数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetFramesPerSecond", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetFramesPerSecond();

    //获取武将初始状态
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetWarriorState", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool GetWarriorState(int index, ref bool bDead, ref int nFlag);
    
    //设置玩家
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetPlayerManual", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetPlayerManual(int eSide, int nManual);

    //设置玩家部队战力值，部队强度
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetTroopDesc", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetTroopDesc(int side, int nlevel, int nZhanli);

    //创建新部队，由召唤触发
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "CreateNewTroop", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CreateNewTroop(int nGlobalID);


    //获取本回合红方技能释放目标
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetRedSideSkillTagets", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetRedSideSkillTagets(int nIndex, int nSkillIndex, ref int pSide, ref int idMask, ref int centerWarriorID, ref int nPositiveOrNagtive);

    //获取武将总数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetWarriorCount", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetWarriorCount(int nSide);

    //获取Action总数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetActionCount", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetActionCount();

    //获取Action信息
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetActionBaseInfo", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetActionBaseInfo(int nIndex, ref int pnWarriorID, ref int pnActionType, ref int pnActionValue);

    /// <summary>
    /// Shares its index argument with GetActionBaseInfo and GetActionTargetsCount, so the position
    /// returned belongs to the same action those calls describe. Both coordinates come back through
    /// ref parameters rather than a return value. The caller must supply initialized floats, which
    /// the native side overwrites.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetActionPosInfo", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetActionPosInfo(int nIndex, ref float pfX, ref float pfY);

    //获取一次ACTION的目标数量
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetActionTargetsCount", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetActionTargetsCount(int nIndex);

    //获取一次ACTION的目标信息
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetActionTarget", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetActionTarget(int nActionIndex, int nTargetIndex, ref int pnSkillIndex, ref int pnTargetID, ref float pfDetailValue);

    //获取战斗状态
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetHP", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetHP(int nIndex);

    /// <summary>
    /// Unlike the neighbouring getters, morale is keyed by side rather than by warrior index. This
    /// matches GetMorale returning one value for a whole side, and it must be passed a side value,
    /// not a warrior index.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetMorale", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetMorale(int nSide);

    /// <summary>
    /// Returns a per-warrior force reading keyed by the same index as GetHP. GetBasicForce and
    /// GetForceImpact below take the same index, so the three values for one warrior are read with
    /// one index.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetForce", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetForce(int nIndex);
    /// <summary>
    /// Takes the same warrior index as GetForce. Callers that display both values should read them
    /// for the same round, since GoNextRound advances the native state between reads.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetBasicForce", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetBasicForce(int nIndex);
    /// <summary>
    /// Third force reading for a warrior, using the same index as GetForce and GetBasicForce. The
    /// returned float is passed through unchanged.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetForceImpact", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetForceImpact(int nIndex);


    /// <summary>
    /// Intelligence counterpart of GetForce. It is keyed by the same warrior index, and
    /// GetBasicIntelligence and GetIntelligenceImpact below form the matching trio.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetIntelligence", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetIntelligence(int nIndex);
    /// <summary>
    /// Uses the same warrior index as GetIntelligence. The float comes straight from the native
    /// library with no managed-side conversion.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetBasicIntelligence", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetBasicIntelligence(int nIndex);
    /// <summary>
    /// Last of the three intelligence readings, indexed like GetIntelligence and
    /// GetBasicIntelligence.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetIntelligenceImpact", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetIntelligenceImpact(int nIndex);

    //设置开始时红蓝双方开始人数，用于逃跑率计算
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetOpenedWarriorCount", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetOpenedWarriorCount(int nRedCount, int nBlueCount);

    //获取战斗星星数：战斗结束时调用
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetBattleStars", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetBattleStars(ref int pStars, ref int pnTroopScore, ref int pnMiliScore);

    //设置击鼓回合数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetDrumHits", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetDrumHits(int nSide, int nHits);

    //获取战斗中剩余击鼓次数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetDrumHits", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDrumHits(int nSide);

    //添加武将释放战法时间
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddSkillCastInfo", CallingConvention = CallingConvention.Cdecl)]
    public static extern void AddSkillCastInfo(int nSide, int nFrame, int nCasterID);

    //清除释法参数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "ClearSkillCastInfo", CallingConvention = CallingConvention.Cdecl)]
    public static extern void ClearSkillCastInfo();

    //获取武将战法次数
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetSkillCastCount", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetSkillCastCount(int nSide);

    //获取释法信息
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetSkillCastItem", CallingConvention = CallingConvention.Cdecl)]
    public static extern void GetSkillCastItem(int nSide, int nIndex, ref int pnFrame, ref int pnCasterID);


    //设置武将所属阵营，玩家选择武将所属阵营
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetNeutralBelong", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetNeutralBelong(int eSide);

    //返回武将朝向
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetWarriorDirectX", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetWarriorDirectX(int nGlobalID);
    /// <summary>
    /// Paired with GetWarriorDirectX; the two floats together give a warrior's facing. Both are
    /// keyed by nGlobalID, like SetTargetPos and CreateNewTroop, rather than by the nIndex used by
    /// GetHP and the force and intelligence getters.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetWarriorDirectY", CallingConvention = CallingConvention.Cdecl)]
    public static extern float GetWarriorDirectY(int nGlobalID);

    //添加天气描述
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddWeather", CallingConvention = CallingConvention.Cdecl)]
    public static extern void AddWeather(int id,
        float fCure,//影响武将治疗
        float fPhysics,//影响近战攻击，兵刃物理攻击
        //近战或手对手或指向性,以上几项为，影响所有主动造成伤害攻击类型的计算。非以上伤害（以下）不需要填写，按原公式计算。
        float fHand2Hand,//影响近战 攻击
        float fTuji,//追击攻击（基础普攻攻击伤害）
        float fYingji,//硬击公击
        float fQiangji,//枪击(枪兵近战攻击)
        float fSheji,//弓兵远程射击伤害
        float fGuanshe,//弓兵远程连射伤害
        float fMagic,//影响计策攻击，谋略法术攻击，
        //注：武将技能随机到的非伤害计策效果。直接按原公式计算、
        //以下伤害输出类型攻击为以上伤害类型攻击中的部分细化,是以上伤害类型的子集（无犬牙差异）。
        float fSkill,//技能攻击,范围攻击与的形状（设计区分）
        float fDot,	//持续伤害（持续一定时间的伤害）
        //注：以下相冲as每种类型攻击只以该种属性（中的最高存在的）生效，被克制出伤并不叠加（需设计优化）。
        float fFire,//火攻伤害
        float fLighting,//雷攻伤害
        float fIce,//冰攻伤害
        float fPoision,//毒攻伤害
        float fDantiao,//断挑效果
        //非数值类型影响。
        float fSpeed,//武将移动速度
        float fForce,//最终武力调整用于暂时调整武将的最终武力（公式中产生的伤害最终值）数值
        //非攻击类方法攻击(未采用乘除计算，采用加减调整计算)
        float fIntelligent,//逃跑值调整（逃跑公式中，非指调整回合数）
        //影响武将生存值，我方：伤及生存，对方：皮实，（与原系数分离，（最低减血量最后运算，有可能小于0减血处理）（原系数*调整系数计算结果，最后也存在为0或小于0的可能））
        float fTroops
    );

    //为当前场景战斗设定战力等级(1-3)：PVE用
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetZhanliLevel", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetZhanliLevel(int side, int level);

    //获取当前战斗场景：SetNeutralBelong(SSkillDesc.eMagicDemage);之后调用
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetWeatherID", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetWeatherID();

    //设置战斗回合数限制
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetLimitRound", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetLimitRound(int nRound);

    //设置战斗模式
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetRunMode", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetRunMode(int nMode);

    //设置武将追击目标
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "SetTargetPos", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetTargetPos(int nGlobalID, int dir);

    //创建装备物体
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "CreateEquipment", CallingConvention = CallingConvention.Cdecl)]
    public static extern int CreateEquipment(int lifeRound, float posx, float posy);

    /// <summary>
    /// Kept private and reached through AddEquipmentEffect, which supplies zero for any of the ten
    /// trailing parameters the caller omits. The native function itself has no optional arguments,
    /// so all twenty values are passed on every call.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddEquipmentEffectAPI", CallingConvention = CallingConvention.Cdecl)]
    private static extern void AddEquipmentEffectAPI(int id, int type, int lifeRound, float effect, int findType,
        int findSide, int maxTarget, float range, float posx, float posy,
        float param1, float param2, float param3, float param4, float param5,
        float param6, float param7, float param8, float param9, float param10);

    //添加装备触发
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "AddEquipmentTrigger", CallingConvention = CallingConvention.Cdecl)]
    public static extern void AddEquipmentTrigger(int id, int type, int findType,
        int findSide, int maxTarget, float range, float posx, float posy, float param);

    //清除装备
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "ClearEquipments", CallingConvention = CallingConvention.Cdecl)]
    public static extern void ClearEquipments();

    /// <summary>
    /// Returns the side as a raw int. Game code is expected to go through GetSide, which casts it
    /// to ESide.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint ="GetSideAPI", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetSideAPI(int nGlobalID);

    /// <summary>
    /// Raw int form of a warrior's military type. GetMilitype wraps it with a cast to EMiliType.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "GetMilitypeAPI", CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetMilitypeAPI(int nGlobalID);

    /// <summary>
    /// Takes an equipment id rather than a warrior index or global ID. ClearEquipments above
    /// removes every equipment entry at once instead of one by one.
    /// </summary>
    [DllImport(DLL_NAME, CharSet = CharSet.Ansi, EntryPoint = "RemoveEquipment", CallingConvention = CallingConvention.Cdecl)]
    public static extern void RemoveEquipment(int nEquipID);

    /// <summary>
    /// A single instance is created when the class is first used and is shared by every call to
    /// TransPB2bytes. Anything assigned to this public field replaces the serializer for all later
    /// conversions.
    /// </summary>
    public static sanguoSerializer m_kSerializer = new sanguoSerializer();
    /// <summary>
    /// Turns a protobuf message object into a byte array using the shared serializer. Each call
    /// gets its own MemoryStream, so results from separate calls never share a buffer.
    /// </summary>
    private static byte[] TransPB2bytes(object kPB) {
        // A fresh, expandable stream per call; its length grows to whatever the serializer writes.
        MemoryStream memory = new MemoryStream();
        // Writes the encoded message into the stream, which advances the stream position to its
        // end.
        m_kSerializer.Serialize(memory, kPB);
        // MemoryStream.ToArray copies the whole written contents regardless of the current
        // position, so no rewind is needed before this line. An object that serializes to nothing
        // yields an empty array, not null.
        return memory.ToArray();
    }

    /// <summary>
    /// Public name for the private NewClearWarriorDesc entry point. Game code calls
    /// ClearWarriorDescAPI while the extern keeps its native name.
    /// </summary>
    public static void ClearWarriorDescAPI() {
        // Forwards directly with no managed-side bookkeeping, so any state cleared lives only
        // inside the native library.
        NewClearWarriorDesc();
    }

    /// <summary>
    /// Public wrapper over the private AddWarriorDesc extern, adding defaults for the last four
    /// parameters. For example, a call with the first fifteen arguments sends nAbility 0,
    /// fAttackRange 0.0, fSpeed 0.0 and bCreated 0. bCreated is an int flag, not a bool, so it is
    /// passed to native code as a plain 32-bit value.
    /// </summary>
    public static int AddWarriorDescAPI(
        int iSideType,
        float fForce,
        float fIntelligence,
        float fTroops,
        float fMorale,
        int nSkillID,
        int nMiliType,
        int nZhanfa,
        float fStartPosX,
        float fStartPosY,
        int nNation,
        int csvid,
        int nLevel,
        int nSkillPriority,
        int nGender,
        int nAbility = 0,
        float fAttackRange = 0.0f,
        float fSpeed = 0.0f,
        int bCreated = 0)
    {
        // Passes all nineteen values in declaration order and returns the native int unchanged.
        // The extern is positional, so reordering either list would compile whenever the types
        // still fit and silently swap values. An int can convert implicitly into a float slot.
        return AddWarriorDesc(iSideType, fForce, fIntelligence, fTroops, fMorale, nSkillID, nMiliType, nZhanfa,
            fStartPosX, fStartPosY, nNation, csvid, nLevel, nSkillPriority, nGender,
            nAbility, fAttackRange, fSpeed, bCreated);
    }

    //添加伤害公式
    public static void AddDamageParams2(CSVDamageFormula.Item rItem) {
        // Copies one damage-formula row into the positional native call. Several row fields carry
        // different names from the extern parameters: fIntelBaseLevelParam1 to 3 feed
        // fIntelSkillBaseParam1 to 3, and fIntelSkillRatio feeds fIntelSkillDamageRatioParam. When
        // editing, match by position, not by name.
        AddDamageParams(rItem.id,
            rItem.fDefForceCoef,
            rItem.fHPTroopsCoef,
            rItem.fHand2HandRadius,
            rItem.fArcherShootRadius,
            rItem.fArcherShootRadiusLong,
            rItem.fSkillRadius,
            rItem.fMoralIncrease,
            rItem.fQiangjianRadius,
            rItem.fIntelBaseLevelParam1,
            rItem.fIntelBaseLevelParam2,
            rItem.fIntelBaseLevelParam3,
            rItem.fIntelSkillRatio,
            rItem.fSputterRadius,
            rItem.fRealDamageCeof);
    }

    //添加武将技能描述
    public static void AddSkillDescList2(CSVSkill.Item rItem) {
        // Registers the skill's main part under part index 0, using the row's Main-prefixed fields
        // plus nWeatherID, nExType and nExCondition. The second argument is the only thing telling
        // the native side which part of the skill is being described.
        AddSkillDescList(rItem.id, 0, rItem.nWeatherID, rItem.nExType, rItem.nExCondition,
            rItem.nMainTarget, rItem.nMainDisplayType, rItem.nDamageType, rItem.fNeedMoral,
            rItem.nMainType, rItem.nMainRange, rItem.nMainLifeRound, rItem.fMainSpeed,
            rItem.fMainBaseCureValue, rItem.fMainBaseDamageValue1, rItem.fMainBaseDamageValue2,
            rItem.fMainForceEffect, rItem.fMainIntelligenceEffect);

        // Registers the sub part of the same skill id under part index 1 from the Sub-prefixed
        // fields. fNeedMoral is reused from the main part, because the row holds a single morale
        // requirement for both. So every CSVSkill row produces exactly two native entries.
        AddSkillDescList(rItem.id, 1, rItem.nSubWeatherID, rItem.nSubExType, rItem.nExSubCondition,
            rItem.nSubTarget, rItem.nSubDisplayType, rItem.nSubDamageType, rItem.fNeedMoral,
            rItem.nSubType, rItem.nSubRange, rItem.nSubLifeRound, rItem.fSubSpeed,
            rItem.fSubBaseCureValue, rItem.fSubBaseDamageValue1, rItem.fSubBaseDamageValue2,
            rItem.fSubForceEffect, rItem.fSubIntelligenceEffect);
    }

    //添加伤害参数调整表项
    public static void AddSkillCondition2(CSVSkillCondition.Item rItem) {
        // Row fields are renamed on the way in: fStepRange becomes fStepInterval, fBaseCeof
        // becomes fBaseValue, and fStepCeof becomes fStepValue. The extern's own comments describe
        // fBegin and fEnd as the lower and upper bounds of the adjustment range.
        AddSkillCondition(rItem.id,
            rItem.fBegin,
            rItem.fEnd,
            rItem.fStepRange,
            rItem.fBaseCeof,
            rItem.fStepCeof);
    }

    //添加被动技能
    public static void AddPassSkills2(CSVPassiveSkill.Item rItem) {
        // Unpacks a passive-skill row into the 28-argument native call. The row's nType becomes
        // ePassiveSkill, and fPKChanceUp becomes fPKChance. Int and float parameters are
        // interleaved, for example nPKKilled between two floats, and int-to-float conversion is
        // implicit. A shift of one position can therefore still compile while feeding every later
        // value into the wrong slot.
        AddPassSkills(rItem.id,
            rItem.nType,
            rItem.nCondition,
            rItem.nRenewRound,
            rItem.nKeepRound,
            rItem.nTarget,
            rItem.fPKChanceUp,
            rItem.nPKKilled,
            rItem.fResistDebuff,
            rItem.fDamageToSexUp,
            rItem.fMagicDamageUp,
            rItem.fMagicResist,
            rItem.fPhysicalUp,
            rItem.fPhysicalResist,
            rItem.fPhysicalDefence,
            rItem.fQiangResist,
            rItem.fQiResist,
            rItem.fGongResist,
            rItem.fTroopBuffs,
            rItem.fSpeed,
            rItem.fCritChance,
            rItem.fShieldChance,
            rItem.fHujia,
            rItem.fPojia,
            rItem.fKangxing,
            rItem.fPofa,
            rItem.fTiebi,
            rItem.fChuantou);
    }

    //添加位置描述
    public static void AddPathList2(CSVPathDef.Item rItem) {
        // Sends a path definition as five (x, z) coordinate pairs, ten floats after the id. Each
        // pair keeps its x-then-z order from the row to the native parameters.
        AddPathList(rItem.id,
            rItem.fx0,
            rItem.fz0,
            rItem.fx1,
            rItem.fz1,
            rItem.fx2,
            rItem.fz2,
            rItem.fx3,
            rItem.fz3,
            rItem.fx4,
            rItem.fz4);
    }

    //添加兵种克制表
    public static void AddMiliRestraint2(CSVRestraint.Item rItem) {
        // Forwards the three restraint coefficients of one row in index order 0, 1, 2 under the
        // row's id.
        AddMiliRestraint(rItem.id,
            rItem.fRestraint0,
            rItem.fRestraint1,
            rItem.fRestraint2);
    }

    //添加特殊普攻配置
    public static void AddSpecialAttack2(CSVSpecialAttack.Item rItem) {
        // One row carries only an id and a force value, passed through unchanged.
        AddSpecialAttack(rItem.id,
            rItem.fForce);
    }

    //添加阵法
    public static void AddZhanfa2(CSVZhanfa.Item rItem) {
        // Forwards a formation row. nFormatioin keeps the same spelling on both the row and the
        // extern, and fMoveSpeed is the only float.
        AddZhanfa(rItem.id,
            rItem.nType,
            rItem.nPath,
            rItem.nMethod,
            rItem.nFormatioin,
            rItem.fMoveSpeed);
    }

    /// <summary>
    /// Public entry for adding an equipment effect. The ten param values default to 0, so callers
    /// pass only as many as the effect type uses. The first ten arguments have no defaults and must
    /// always be given.
    /// </summary>
    public static void AddEquipmentEffect(
        int id, int type, int lifeRound, float effect, int findType,
        int findSide, int maxTarget, float range, float posx, float posy,
        float param1 = 0, float param2 = 0, float param3 = 0, float param4 = 0,
        float param5 = 0, float param6 = 0, float param7 = 0, float param8 = 0,
        float param9 = 0, float param10 = 0)
    {
        // Forwards all twenty arguments in the same order to the private extern. Omitted params
        // therefore arrive at the native side as 0.0f, not as a missing value.
        AddEquipmentEffectAPI(id, type, lifeRound, effect, findType, findSide,
            maxTarget, range, posx, posy, param1, param2, param3, param4, param5,
            param6, param7, param8, param9, param10);
    }

    //添加天气描述
    public static void AddWeather2(CSVBattleWeather.Item rItem) {
        // Unpacks a weather row into the native call: id followed by twenty floats, each row field
        // feeding the parameter of the same name. Because every value after the id is a float, any
        // reordering compiles cleanly and silently misassigns effects. The inline notes repeat the
        // extern's own descriptions of each coefficient.
        AddWeather(rItem.id,
            rItem.fCure,//影响武将治疗
            rItem.fPhysics,//影响近战攻击，兵刃物理攻击
            //近战或手对手或指向性,以上几项为，影响所有主动造成伤害攻击类型的计算。非以上伤害（以下）不需要填写，按原公式计算。
            rItem.fHand2Hand,//影响近战 攻击
            rItem.fTuji,//追击攻击（基础普攻攻击伤害）
            rItem.fYingji,//硬击公击
            rItem.fQiangji,//枪击(枪兵近战攻击)
            rItem.fSheji,//弓兵远程射击伤害
            rItem.fGuanshe,//弓兵远程连射伤害
            rItem.fMagic,//影响计策攻击，谋略法术攻击，
            //注：武将技能随机到的非伤害计策效果。直接按原公式计算、
            //以下伤害输出类型攻击为以上伤害类型攻击中的部分细化,是以上伤害类型的子集（无犬牙差异）。
            rItem.fSkill,//技能攻击,范围攻击与的形状（设计区分）
            rItem.fDot,  //持续伤害（持续一定时间的伤害）
            //注：以下相冲as每种类型攻击只以该种属性（中的最高存在的）生效，被克制出伤并不叠加（需设计优化）。
            rItem.fFire,//火攻伤害
            rItem.fLighting,//雷攻伤害
            rItem.fIce,//冰攻伤害
            rItem.fPoision,//毒攻伤害
            rItem.fDantiao,//断挑效果
            //非数值类型影响。
            rItem.fSpeed,//武将移动速度
            rItem.fForce,//最终武力调整用于暂时调整武将的最终武力（公式中产生的伤害最终值）数值
            //非攻击类方法攻击(未采用乘除计算，采用加减调整计算)
            rItem.fIntelligent,//逃跑值调整（逃跑公式中，非指调整回合数）
            //影响武将生存值，我方：伤及生存，对方：皮实，（与原系数分离，（最低减血量最后运算，有可能小于0减血处理）（原系数*调整系数计算结果，最后也存在为0或小于0的可能））
            rItem.fTroops
            );
    }

    
    /// <summary>
    /// Typed wrapper that gives callers an EMiliType instead of the raw int from GetMilitypeAPI.
    /// </summary>
    public static EMiliType GetMilitype(int nGlobalID)
    {
        // A C# enum cast does not validate its value. An int with no matching EMiliType member
        // comes back as an unnamed enum value rather than throwing, so a switch over the result
        // can fall through to its default case.
        return (EMiliType)GetMilitypeAPI(nGlobalID);
    }
    /// <summary>
    /// Typed wrapper over GetSideAPI for a warrior's global ID.
    /// </summary>
    public static ESide GetSide(int nGlobalID) 
    {
        // As with GetMilitype, the cast accepts any int. A side number ESide does not name
        // produces an unnamed ESide value instead of an error.
        return (ESide)GetSideAPI(nGlobalID);
    }

    // Use this for initialization
    void Start () 
    {
	}

    // Update is called once per frame
    void Update () 
    {
	}
};
