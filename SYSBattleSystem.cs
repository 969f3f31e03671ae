/*
 * Builds battles for the native battle library wrapped by LogicDllInterface and gathers their
 * results. Init loads skill, damage, path, weather and other CSV tables into that library and
 * registers network and game-event handlers. A battle message then reaches RecieveSCProBattleInfo,
 * which calls Fight: Fight clears library state, adds tech ratios, warriors, equipment and queued
 * skill casts for the attack, defence and npc troops, starts the simulation and loads the battle
 * scene. Warrior GIDs returned by the library are kept per side in m_lSideGids, and the fill
 * methods read HP, force, intelligence, morale and actions by those GIDs into an SCBattleResult
 * frame. After the fight, SendRealBattleInfo copies the library's cast queues, drum hits, round
 * and win state back into the received BattleInfo and sends it. WatchRecord replays stored data
 * and ShowLocalBattleInfo runs a fixed local demo through the same library calls.
 */
using ProtoBuf;
using sanguoprotocol;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using OSSLog;

public class SYSBattleSystem : Singleton<SYSBattleSystem> 
{
	/// <summary>
	/// Conversation phase kept only so other code can set and read it through
	/// SetCurBattleDialogState and GetCurBattleDialogState.
	/// </summary>
	public enum BATTLE_CONVERSATION
	{
		BC_BATTLE_START_CONVERSATION,
		BC_BATTLE_END_CONVERSATION,
		BC_NONE,
	};

	public struct BattleWeapon
	{
		public bool bDecomposed;
		public MagicWeapon weapon;
	};


	/// <summary>
	/// One effect slot of a skill, copied from a CSVSkill row by _initCSVSkills; nIndex 0 holds the
	/// row's main fields and 1 its sub fields.
	/// </summary>
	public class SkillItem
	{
		public int id;
		public int nIndex;					//技能项索引
		public int nTarget;					//技能对象
		public int nExType;                 //技能效果限制
		public string strFX;				//技能特效
		public int nDisplayType;			//显示类型
		public int nType;					//"技能类型"
		public int nRange;					//作用范围
		public int nLifeRound;				//持续时间
		public float fSpeed;				//飞行速度
		public float fBaseCureValue;		//基础回血值
		public float fBaseDamageValue1;		//基础伤害1
		public float fBaseDamageValue2;		//基础伤害2
		public float fForceEffect;			//技能计算武力影响
		public float fIntelligenceEffect;	//技能计算智力影响
		public string strBrife;//技能简介
		public string strDesc;//技能描述
	}

	/// <summary>
	/// A skill as cached in m_dCSVSkills: name, morale cost and texts plus max_skill_count effect
	/// slots, where slot 1 stays null when the row has no sub effect.
	/// </summary>
	public class CSVSkillItem
	{
		public const int max_skill_count = 2;
		public int id;
		public string strName;
		public float fNeedMorale;
		public string strBrife;
		public string strDesc;

        public SYSBattleSystem.SkillItem[] m_arrSkills = new SYSBattleSystem.SkillItem[max_skill_count];
	}

    /// <summary>
    /// One effect of an equipment piece. param1 holds the row's attribute type; for a
    /// TE_Trap_Create effect, param2 to param9 carry the summoned unit's stats in the order
    /// CreateTroop reads them, and AddEquipGrowth can override each of them.
    /// </summary>
    private class EquipBaseEffect
    {
        public int type;
        public int lifeRound;
        public float effect;
        public float param1;
        public float param2;
        public float param3;
        public float param4;
        public float param5;
        public float param6;
        public float param7;
        public float param8;
        public float param9;
    }

    /// <summary>
    /// Working description of one equipment piece while Fight builds it: FillEquipByCSV fills it,
    /// AddEquipGrowth adjusts it, AddEquipToDll pushes it into the library and AddEquip records it.
    /// triggerSide and effectSide hold ESide values chosen by GetFindSide.
    /// </summary>
    private class EquipEffect
    {
        public int csvid;
        public bool visible;
        public int circleType;

        public Vector2 pos;
        public int lifeRound;
        public int triggerSide;
        public float triggerRange;
        public int effectSide;
        public float effectRange;
        public int effectMaxTarget;

        public List<EquipBaseEffect> effects;
    }

    public int m_iActivityID = -1;

	public BATTLE_CONVERSATION	m_eCurBattleConversation = BATTLE_CONVERSATION.BC_NONE;

	/// <summary>
	/// Last battle message received; its iparam list supplies the level ID at index 0 and the
	/// activity ID at index 1, and SendRealBattleInfo writes results into it before sending it
	/// back.
	/// </summary>
	public BattleInfo m_kSCBattleInfo;
	/// <summary>
	/// Battle currently loaded in the library, set by Fight or ShowLocalBattleInfo; the side and
	/// passive lookups and GetModeRunning all read it.
	/// </summary>
	public BattleData m_kBattleData;
	/// <summary>
	/// Result object reused across calls to RecieveBattleResult; its lists are overwritten in place
	/// rather than rebuilt.
	/// </summary>
	public SCBattleResult m_kBattleResult;
	public int m_iGetStars;
	public int m_iBattleType;
	public float m_fEncourageMoral;
	public int m_iRandNum;
	/// <summary>
	/// Set true only by ShowLocalBattleInfo and cleared by RecieveSCProBattleInfo and WatchRecord;
	/// while it is true SendRealBattleInfo sends nothing.
	/// </summary>
	public bool m_bDemon;
	public int m_iMyHitNum;
	public int m_iTargetHitNum;
	public bool m_bWin;
	public EBattleResult m_eBattleResult = EBattleResult.BR_None;
	/// <summary>
	/// Passed to LogicDllInterface.SetFramesPerSecond at the start of every fight, the demo
	/// included.
	/// </summary>
	public int m_nFramesPerSecond = 4;

	/// <summary>
	/// Parallel arrays indexed by troop slot: the position given to SetTroopsPos and whether that
	/// slot has one. GetTroopsDepth also rewrites the z of every stored position.
	/// </summary>
	private Vector3[] m_kWarriorPos = new Vector3[ WarriorDef.ms_nMaxWarriorCount1v1 ];
	private bool[] m_kTroopsHasPos = new bool[ WarriorDef.ms_nMaxWarriorCount1v1 ];
	private bool m_bRestartConfirm;
	/// <summary>
	/// Bumped on each UpdateBattleState call, so a reader that remembers the last value it saw can
	/// tell a fresh state read from a stale one.
	/// </summary>
	private int m_nWinStateDirtyflag;
	/// <summary>
	/// Library GIDs per side, in the order the warriors were added: index 0 for the attack troop, 1
	/// for defence, 2 for npc and summoned neutral units. The lists are created in Init, so Init
	/// must run before any fight.
	/// </summary>
	private List<int>[] m_lSideGids = new List<int>[3];
	/// <summary>
	/// Integers from the last event handled by OnBattleResult, kept until replaced or cleared.
	/// </summary>
	private List<int> m_lBattleWeapons = new List<int>();

	/// <summary>
	/// True when neither troop belongs to the local player; reset at the start of each Fight and
	/// read by FillEquipByCSV to show enemy equipment.
	/// </summary>
	private bool m_bWatchMode;

	// 技能
	private Dictionary<int, CSVSkillItem> m_dCSVSkills = new Dictionary<int, CSVSkillItem>();

	#region interface

	public int GetWinStateDirtyflag()
	{
		return m_nWinStateDirtyflag;
	}

	/// <summary>
	/// Returns -1 when there is no battle message or its iparam has fewer than two entries,
	/// otherwise the second entry.
	/// </summary>
	public int GetActivityID()
	{
		if( null == m_kSCBattleInfo || m_kSCBattleInfo.iparam.Count < 2 )
		{
			return -1;
		}
		return m_kSCBattleInfo.iparam[1];
	}

	/// <summary>
	/// Polled each frame; it does nothing outside a game scene or while a scene loads, so a restart
	/// request raised during loading waits until loading ends. The flag is cleared right after the
	/// dialog opens so it appears once per request.
	/// </summary>
	public void Update () 
	{
		int nSceneID = (int)Game.Instance().GetCurScene();
		if( false == Singleton<SYSSceneHelp>.Instance().IsInGameScene( nSceneID ) )
		{
			return;
		}

		if( Game.Instance().IsLoadingScene() )
		{
			return;
		}

		if( m_bRestartConfirm )
		{
			Singleton<UIManager>.Instance().ShowConfirmAskUI(ConstString.WhetherToContinueTheLastFight, OnSelectReqOk, OnSelectReqCancel);
			m_bRestartConfirm = false;
		}
	}

	public void UpdateBattleState()
	{
		// The library reports a red win as 1; any other value counts as not won here.
		bool bWin = (LogicDllInterface.GetRedSideWin() == 1);
		int iResult0 = 0;
		int iResult1 = 0;
		int iResult2 = 0;
		// Three star results are read, but only the first is stored below.
		LogicDllInterface.GetBattleStars(ref iResult0, ref iResult1, ref iResult2);
		int iMyHitNum = LogicDllInterface.GetDrumHits(0);
		int iTargetHitNum = LogicDllInterface.GetDrumHits(1);

		if( bWin != m_bWin )
		{
			m_bWin = bWin;
		}
		
		// Incremented on every call, even when nothing changed, so each call reads as a new state.
		++m_nWinStateDirtyflag;
		m_iGetStars = iResult0;
		m_iMyHitNum = iMyHitNum;
		m_iTargetHitNum = iTargetHitNum;
	}
	
	#endregion interface

	// conversation
	#region conversation interface
	/********************************/
	public void SetCurBattleDialogState(BATTLE_CONVERSATION eState)
	{
		m_eCurBattleConversation = eState;
	}
	
	public BATTLE_CONVERSATION GetCurBattleDialogState()
	{
		return m_eCurBattleConversation;
	}
	
	/// <summary>
	/// Returns -1 for PVP, arena PVP and casual fights, whenever the replay bit of the run mode is
	/// set, and when no battle message with iparam is present; otherwise iparam[0].
	/// </summary>
	public int GetCurLevelID()
	{
		if( GetBattleType() ==  (int)EBattleType.EBT_PVP ||
		    GetBattleType() == (int)EBattleType.EBT_Arena_PVP ||
		    GetBattleType() == (int)EBattleType.EBT_Casual_Fight ||
			GetModeRunning( EDllRunMode.RM_REPLAY ) )
		{
			return -1;
		}

		if( null == m_kSCBattleInfo ||
			null == m_kSCBattleInfo.iparam ||
			m_kSCBattleInfo.iparam.Count == 0 )
		{
			return -1;
		}
		return m_kSCBattleInfo.iparam[0];
	}

	
	/********************************/
	#endregion conversation interface end

	public void Init()
	{
		// Each loader pushes table rows into the battle library or the local skill cache; all run
		// here once, before any Fight relies on those tables.
		_initCSVSkills();
		_initDamageParams();
		_initSkillDescList();
		_initPassiveSkills();
		_initSkillCondition();
		_initPathList();
		_initMiliRestraint();
		_initSpecialAttack();
		_initZhanfa();
		_initWeather();

		// Message 803 is deserialized as the BattleInfo that starts a fight, and 760 as the event
		// whose integers fill m_lBattleWeapons.
		MessageDispatcher.GameMsgFunc callback = new MessageDispatcher.GameMsgFunc( RecieveSCProBattleInfo );
		MessageDispatcher.Instance().RegeditMsgFunc(803, callback);
		MessageDispatcher.Instance().RegeditEventFunc((int)GameEventType.RestartBattleConfirm, OnRestartBattle);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventType.RestartBattleExtraInfo, OnRestartBattleExtraInfo);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventType.BattleException, OnBattleException);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventType.ArenaInBattle, OnEventArenaInBattle);
        MessageDispatcher.Instance().RegeditEventFunc((int)GameEventType.ArenaInBattleOverTime, OnEventArenaInBattleOverTime);
		MessageDispatcher.Instance().RegeditMsgFunc( 760, OnBattleResult );

		for (int i = 0; i < WarriorDef.ms_nMaxWarriorCount1v1; ++i)
		{
			m_kTroopsHasPos[i] = false;
		}

		// Creates the three side GID lists; ClearLocalBattleVars and AddWarriorInfo index them and
		// need this to have run.
		for (int i = 0; i < 3; i++)
		{
			m_lSideGids[i] = new List<int>();
		}
    }

    /// <summary>
    /// Builds m_dCSVSkills from the CSVSkill table. A row whose id is already cached is skipped, so
    /// running Init again neither replaces entries nor throws on Add.
    /// </summary>
    private void _initCSVSkills()
    {
        Dictionary<int, CSVSkill.Item> cSkillMap = CSVSkill.Instance().m_kItems;
        if( null == cSkillMap )
        {
            return;
        }
        
        foreach(KeyValuePair<int, CSVSkill.Item> cEntry in cSkillMap)
        {
            CSVSkill.Item cSourceSkillItem = cEntry.Value;
            if(m_dCSVSkills.ContainsKey(cSourceSkillItem.id) == true)
            {
                continue;
            }

            CSVSkillItem cTargetSkillItem = new CSVSkillItem();
            cTargetSkillItem.id = cSourceSkillItem.id;
            cTargetSkillItem.strName = cSourceSkillItem.strName;
            cTargetSkillItem.fNeedMorale = cSourceSkillItem.fNeedMoral;
            cTargetSkillItem.strBrife = cSourceSkillItem.strBrife;
            cTargetSkillItem.strDesc = cSourceSkillItem.strDesc;
            
            // Slot 0 is always built, from the main fields of the row.
            SkillItem cSkillItem0 = new SkillItem();
            cSkillItem0.id = cTargetSkillItem.id;
            cSkillItem0.nIndex = 0;
            cSkillItem0.nTarget = cSourceSkillItem.nMainTarget;
            cSkillItem0.strFX = cSourceSkillItem.strMainFX;
            cSkillItem0.nDisplayType = cSourceSkillItem.nMainDisplayType;
            cSkillItem0.nType = cSourceSkillItem.nMainType;
            cSkillItem0.nRange = cSourceSkillItem.nMainRange;
            cSkillItem0.nLifeRound = cSourceSkillItem.nMainLifeRound;
            cSkillItem0.fSpeed = cSourceSkillItem.fMainSpeed;
            cSkillItem0.fBaseCureValue = cSourceSkillItem.fMainBaseCureValue;
            cSkillItem0.fBaseDamageValue1 = cSourceSkillItem.fMainBaseDamageValue1;
            cSkillItem0.fBaseDamageValue2 = cSourceSkillItem.fMainBaseDamageValue2;
            cSkillItem0.fForceEffect = cSourceSkillItem.fMainForceEffect;
            cSkillItem0.fIntelligenceEffect = cSourceSkillItem.fMainIntelligenceEffect;
            cSkillItem0.nExType = cSourceSkillItem.nExType;
            
            cTargetSkillItem.m_arrSkills[0] = cSkillItem0;
            
            // A zero sub type means the row has no second effect; slot 1 is then null and
            // GetSkill(id, 1) returns null.
            if(cSourceSkillItem.nSubType != 0)
            {
                SkillItem cSkillItem1 = new SkillItem();
                cSkillItem1.id = cTargetSkillItem.id;
                cSkillItem1.nIndex = 1;
                cSkillItem1.nTarget = cSourceSkillItem.nSubTarget;
                cSkillItem1.strFX = cSourceSkillItem.strSubFX;
                cSkillItem1.nDisplayType = cSourceSkillItem.nSubDisplayType;
                cSkillItem1.nType = cSourceSkillItem.nSubType;
                cSkillItem1.nRange = cSourceSkillItem.nSubRange;
                cSkillItem1.nLifeRound = cSourceSkillItem.nSubLifeRound;
                cSkillItem1.fSpeed = cSourceSkillItem.fSubSpeed;
                cSkillItem1.fBaseCureValue = cSourceSkillItem.fSubBaseCureValue;
                cSkillItem1.fBaseDamageValue1 = cSourceSkillItem.fSubBaseDamageValue1;
                cSkillItem1.fBaseDamageValue2 = cSourceSkillItem.fSubBaseDamageValue2;
                cSkillItem1.fForceEffect = cSourceSkillItem.fSubForceEffect;
                cSkillItem1.fIntelligenceEffect = cSourceSkillItem.fSubIntelligenceEffect;
                cSkillItem1.nExType = cSourceSkillItem.nSubExType;
                
                cTargetSkillItem.m_arrSkills[1] = cSkillItem1;
            }
            else
            {
                cTargetSkillItem.m_arrSkills[1] = null;
            }
            
            m_dCSVSkills.Add(cTargetSkillItem.id, cTargetSkillItem);
        }
    }

    /// <summary>
    /// Only row 0 of the damage formula table is sent; if it is missing, the library gets no damage
    /// parameters from here.
    /// </summary>
    private void _initDamageParams()
    {
        CSVDamageFormula.Item item = CSVDamageFormula.Instance().GetItem(0);
        if( null == item )
        {
            return;
        }

        LogicDllInterface.AddDamageParams2( item );
    }

    /// <summary>
    /// Every skill row is also passed to the library, alongside the local cache built by
    /// _initCSVSkills.
    /// </summary>
    private void _initSkillDescList()
    {
        Dictionary<int, CSVSkill.Item> skillMap = CSVSkill.Instance().m_kItems;
        if( null == skillMap )
        {
            return;
        }
        
        foreach(KeyValuePair<int, CSVSkill.Item> pair in skillMap)
        {
            CSVSkill.Item item = pair.Value;
            LogicDllInterface.AddSkillDescList2(item);
        }
    }

    private void _initPassiveSkills()
    {
        foreach ( KeyValuePair<int, CSVPassiveSkill.Item> pair in CSVPassiveSkill.Instance().m_kItems)
        {
            CSVPassiveSkill.Item item = pair.Value;
            LogicDllInterface.AddPassSkills2( item );
        }
    }

    private void _initSkillCondition()
    {
        foreach ( KeyValuePair<int, CSVSkillCondition.Item> pair in CSVSkillCondition.Instance().m_kItems )
        {
            CSVSkillCondition.Item item = pair.Value;
            LogicDllInterface.AddSkillCondition2( item );
        }
    }

    private void _initPathList()
    {
        Dictionary<int, CSVPathDef.Item> pathMap = CSVPathDef.Instance().m_kItems;
        if( null == pathMap )
        {
            return;
        }
        
        foreach(KeyValuePair<int, CSVPathDef.Item> pair in pathMap)
        {
            CSVPathDef.Item item = pair.Value;
            LogicDllInterface.AddPathList2(item);
        }
    }

    /// <summary>
    /// Sends the rows with keys 0, 1 and 2 of the restraint table, in that order.
    /// </summary>
    private void _initMiliRestraint()
    {
        CSVRestraint.Item item = CSVRestraint.Instance().GetItem(0);
        LogicDllInterface.AddMiliRestraint2( item );

        item = CSVRestraint.Instance().GetItem(1);
        LogicDllInterface.AddMiliRestraint2( item );

        item = CSVRestraint.Instance().GetItem(2);
        LogicDllInterface.AddMiliRestraint2( item );
    }

    private void _initSpecialAttack()
    {
        Dictionary<int, CSVSpecialAttack.Item> itemMap = CSVSpecialAttack.Instance().m_kItems;
        if( null == itemMap )
        {
            return;
        }

        foreach(KeyValuePair<int, CSVSpecialAttack.Item> pair in itemMap)
        {
            CSVSpecialAttack.Item item = pair.Value;
            LogicDllInterface.AddSpecialAttack2(item);
        }
    }

    private void _initZhanfa()
    {
        Dictionary<int, CSVZhanfa.Item> itemMap = CSVZhanfa.Instance().m_kItems;
        if( null == itemMap )
        {
            return;
        }
        
        foreach(KeyValuePair<int, CSVZhanfa.Item> pair in itemMap)
        {
            CSVZhanfa.Item item = pair.Value;
            LogicDllInterface.AddZhanfa2(item);
        }
    }

    private void _initWeather()
    {
        foreach (KeyValuePair<int, CSVBattleWeather.Item> pair in CSVBattleWeather.Instance().m_kItems)
        {
            LogicDllInterface.AddWeather2(pair.Value);
        }
    }

    /// <summary>
    /// IDs above WarriorDef.ms_nMaxCardID are looked up in the level warrior table and the rest in
    /// the card table; both fill all three passive slots through out parameters.
    /// </summary>
    private void _getPassiveSkillParams(int nCSVID, ref int nSkill0, ref int nSkill1, ref int nSkill2)
    {
        if( nCSVID > WarriorDef.ms_nMaxCardID )
        {
            CSVLevelWarriors.Instance().GetPassiveSkill1( nCSVID, out nSkill0 );
            CSVLevelWarriors.Instance().GetPassiveSkill2( nCSVID, out nSkill1 );
            CSVLevelWarriors.Instance().GetPassiveSkill3( nCSVID, out nSkill2 );
        }
        else
        {
            CSVCard.Instance().GetPassiveSkill1( nCSVID, out nSkill0 );
            CSVCard.Instance().GetPassiveSkill2( nCSVID, out nSkill1 );
            CSVCard.Instance().GetPassiveSkill3( nCSVID, out nSkill2 );
        }
    }

    /// <summary>
    /// Same ID split as _getPassiveSkillParams, for the gender value.
    /// </summary>
    private void _getGender(int nCSVID, ref int nGender)
    {
        if ( nCSVID > WarriorDef.ms_nMaxCardID )
        {
            CSVLevelWarriors.Instance().GetGender(nCSVID, out nGender);
        }
        else
        {
            CSVCard.Instance().GetGender(nCSVID, out nGender);
        }
    }

    /// <summary>
    /// Clears the library's per-battle warriors, skill casts and equipment before a new set is
    /// added, sets neutral belong to 0, and opens as many warrior slots as the player's index limit
    /// 0 gives, out of ms_nMaxWarriorCount1v1.
    /// </summary>
    private void InitBattleLogicCommon()
    {
        LogicDllInterface.SetFramesPerSecond(m_nFramesPerSecond);
        LogicDllInterface.ClearWarriorDescAPI();
        LogicDllInterface.ClearSkillCastInfo();
        LogicDllInterface.ClearEquipments();
        LogicDllInterface.SetNeutralBelong(0);
        LogicDllInterface.SetOpenedWarriorCount(PlayerData.Instance().GetIndexLimitValue(0), WarriorDef.ms_nMaxWarriorCount1v1);
    }

    private void SetDrumHits(ESide eSide, int nHit)
    {
        LogicDllInterface.SetDrumHits((int)eSide, nHit);
    }

    /// <summary>
    /// Passes one troop's three ratios in the argument order the library call takes.
    /// </summary>
    private void AddTechRestraint(int side, TechRestraint kTechRestraint)
    {
        LogicDllInterface.AddTechRestraint(side, kTechRestraint.fQiangToQi, kTechRestraint.fQiToGong, kTechRestraint.fGongToQiang);
    }

    /// <summary>
    /// Null items are skipped; the item's side must already be set, which Fight does just before
    /// the call.
    /// </summary>
    private void AddSkillCastInfo(SkillCastQueue.Item kItem)
    {
        if( null == kItem )
        {
            return;
        }
        LogicDllInterface.AddSkillCastInfo(kItem.side, kItem.castFrame, kItem.casterGID);
    }

    /// <summary>
    /// Registers one warrior with the library and returns its GID, or -1 for a null description. A
    /// card of quality 5 is sent with level 100 whatever the description says, while an ID not in
    /// the card table keeps its own level. The GID is appended to m_lSideGids[side], so list order
    /// follows call order, and passive skills are attached by GID afterwards.
    /// </summary>
    private int AddWarriorInfo(int side, WarriorDesc kDes)
    {
        if (null == kDes)
        {
            return -1;
        }

        int nLevel = 0;
        nLevel = kDes.nLevel;

        CSVCard.Item item = CSVCard.Instance().GetItem(kDes.csvid);
        if( null != item )
        {
            if( item.nQuality == 5 )
            {
                nLevel = 100;
            }
        }

        int nGid = LogicDllInterface.AddWarriorDescAPI(side, kDes.nForce, kDes.nIntelligence, kDes.nTroops, kDes.fMorale, kDes.nSkillID, kDes.nMiliType, kDes.nZhanfa, kDes.fStartPosX, kDes.fStartPosY, kDes.nNation, kDes.csvid, nLevel, kDes.nSkillPriority, kDes.gender, kDes.ability, kDes.attackRange, kDes.speed, kDes.summonedunit ? 1 : 0);

        m_lSideGids[side].Add(nGid);

        if( null != kDes.passiveskills )
        {
            for (int j = 0; j < kDes.passiveskills.Count; ++j)
            {
                LogicDllInterface.AddWarriorPassives(nGid, kDes.passiveskills[j]);
            }
        }

        return nGid;
    }

    /// <summary>
    /// Resets per-battle local state at the start of Fight; the random number reset here is
    /// overwritten from the battle data right afterwards.
    /// </summary>
    private void ClearLocalBattleVars()
    {
        m_EquipsInfo.Clear();
        m_iGetStars = 0;
        m_iRandNum = 123;
        m_fEncourageMoral = 0.0f;
        m_bWatchMode = false;
		for (int i = 0; i < 3; i++)
		{
			m_lSideGids[i].Clear(); 
		}
    }

    /// <summary>
    /// Skill ID 0 counts as present; any other ID must exist in the CSVSkill table, and a missing
    /// one is logged and makes the callers stop the battle setup.
    /// </summary>
    private bool IsExistSkill(int nSkillID)
    {
        if (nSkillID == 0)
        {
            return true;
        }

        CSVSkill.Item item = CSVSkill.Instance().GetItem(nSkillID);
        if (null == item)
        {
            Debug.LogError("UnExist skill :" + nSkillID);
            return false;
        }
        return true;
    }

	/// <summary>
	/// Handler for message 803. A message without battle data, attack or defence is dropped and no
	/// fight starts. The battle type test runs after Fight because Fight is what sets m_iBattleType
	/// from the new data.
	/// </summary>
	public void RecieveSCProBattleInfo( int iMsgType, MemoryStream kStream )
	{
		m_kSCBattleInfo = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(BattleInfo)) as BattleInfo;
		
		if( null == m_kSCBattleInfo || null == m_kSCBattleInfo.battledata )
		{
			return;
		}
		
		if( null == m_kSCBattleInfo.battledata.attack || null == m_kSCBattleInfo.battledata.defence )
		{
			return;
		}
		
		m_bDemon = false;
        Fight(m_kSCBattleInfo.battledata);

        if(m_iBattleType == (int)EBattleType.EBT_PVE || m_iBattleType == (int)EBattleType.EBT_Activity)
        {
            // For PVE and activity battles the selected level is iparam[0], or -1 when iparam is
            // empty.
            Singleton<GameGlobalData>.Instance().SetSelectedLevel( m_kSCBattleInfo.iparam.Count <= 0 ? -1 : m_kSCBattleInfo.iparam[0]);
        }
        SYSInfoSystem.Instance().AddClientLog(EClientLogType.ECLT_BattleVerify, string.Empty);
        Game.Instance().ReportLog(EClientLogType.ECLT_BattleVerify);
	}

	/// <summary>
	/// Plays stored battle data. The run mode is set from limitround, 8 when it is 0 and 9
	/// otherwise, and is later tested bit by bit through GetModeRunning and SendRealBattleInfo.
	/// </summary>
	public void WatchRecord(BattleData battledata)
	{
        if(null == battledata || null == battledata.attack)
        {
            Debug.LogError( "battledata error." );
            return;
        }

        if( 0 == battledata.limitround )
        {
            battledata.runmode = 8;
        }
        else
        {
            battledata.runmode = 9;
        }

        // When the local player was the defender, the two troops swap roles so that player ends up
        // on the attack side, and every warrior and equipment start position is mirrored through
        // the origin, e.g. (56, -16) becomes (-56, 16).
        if (battledata.defence.pid == PlayerData.Instance().GetPlayerID())
        {
            BattleTroop newattack = battledata.defence;
            BattleTroop newdefence = battledata.attack;

            foreach (WarriorDesc wd in newattack.warriors)
            {
                wd.fStartPosX *= -1;
                wd.fStartPosY *= -1;
            }
            if (null != newattack.equipments)
            {
                foreach (EquipDesc eqd in newattack.equipments)
                {
                    eqd.posx *= -1;
                    eqd.posy *= -1;
                }
            }

            if (null != newattack.skillQueue && null != newattack.skillQueue.items)
            {
                foreach (SkillCastQueue.Item sqi in newattack.skillQueue.items)
                {
                    // Caster GIDs shift by 10000 with the swap: the new attack queue subtracts it,
                    // so 10003 becomes 3, and the new defence queue adds it, so 3 becomes 10003.
                    sqi.casterGID -= 10000;
                }
            }

            battledata.attack = newattack;

            foreach (WarriorDesc wd in newdefence.warriors)
            {
                wd.fStartPosX *= -1;
                wd.fStartPosY *= -1;
            }
            if (null != newdefence.equipments)
            {
                foreach (EquipDesc eqd in newdefence.equipments)
                {
                    eqd.posx *= -1;
                    eqd.posy *= -1;
                }
            }

            if (null != newdefence.skillQueue && null != newdefence.skillQueue.items)
            {
                foreach (SkillCastQueue.Item sqi in newdefence.skillQueue.items)
                {
                    sqi.casterGID += 10000;
                }
            }

            battledata.defence = newdefence;
        }

        // Clearing m_bDemon keeps it from blocking SendRealBattleInfo; the replay bit of the run
        // mode can still block it.
        m_bDemon = false;
        Fight(battledata);
	}

    /// <summary>
    /// Applies one growth entry to an equipment piece. growthType splits into a category,
    /// growthType / 100, cast to ETrapEffect, and a field selector, growthType % 100; e.g. 305
    /// gives category 3 and selector 5. Selectors or categories the switch does not handle change
    /// nothing.
    /// </summary>
    private void AddEquipGrowth(EquipEffect ef, int growthType, float growthValue)
    {
        ETrapEffect trapIndex = (ETrapEffect)(growthType / 100);
        int effectIndex = growthType % 100;
        switch (trapIndex)
        {
            // Selector 1 sets the trigger range and selector 2 the effect range of the whole
            // piece.
            case ETrapEffect.TE_Trap_Start:
                if (effectIndex == 1)
                    ef.triggerRange = growthValue;
                else if (effectIndex == 2)
                    ef.effectRange = growthValue;
                break;
            // Selector 0 sets the value of instant damage effects (lifeRound 0); selector 1 sets
            // the value and selector 2 the duration of lasting ones (lifeRound not 0).
            case ETrapEffect.TE_Trap_Damage:
                for (int i = 0; i < ef.effects.Count; i++)
                {
                    EquipBaseEffect eq = ef.effects[i];
                    if (effectIndex == 0)
                    {
                        if (eq.type == (int)ETrapEffect.TE_Trap_Damage && eq.lifeRound == 0)
                        {
                            eq.effect = growthValue;
                        }
                    }
                    else if (effectIndex == 1)
                    {
                        if (eq.type == (int)ETrapEffect.TE_Trap_Damage && eq.lifeRound != 0)
                        {
                            eq.effect = growthValue;
                        }
                    }
                    else if (effectIndex == 2)
                    {
                        if (eq.type == (int)ETrapEffect.TE_Trap_Damage && eq.lifeRound != 0)
                        {
                            eq.lifeRound = (int)growthValue;
                        }
                    }
                }
                break;
            // Each buff attribute takes two selectors: selector / 2 is matched against param1,
            // then an odd selector sets the duration and an even one the value. E.g. selector 5
            // sets the duration of attribute 2, selector 4 its value.
            case ETrapEffect.TE_Trap_Buff:
                for (int i = 0; i < ef.effects.Count; i++)
                {
                    EquipBaseEffect eq = ef.effects[i];
                    int effectType = effectIndex / 2;
                    if (eq.type == (int)ETrapEffect.TE_Trap_Buff && eq.param1 == effectType)
                    {
                        if (effectIndex % 2 != 0)
                            eq.lifeRound = (int)growthValue;
                        else
                            eq.effect = growthValue;
                    }
                }
                break;
            // Matches the effect whose param1 equals selector + 1 and replaces that param1 with
            // the growth value.
            case ETrapEffect.TE_Trap_Ability:
                for (int i = 0; i < ef.effects.Count; i++)
                {
                    EquipBaseEffect eq = ef.effects[i];
                    if (eq.type == (int)ETrapEffect.TE_Trap_Ability && eq.param1 == (effectIndex + 1))
                    {
                        eq.param1 = growthValue;
                    }
                }
                break;
            // Every battle-type effect gets the same value; the selector is not used.
            case ETrapEffect.TE_Trap_Battle:
                for (int i = 0; i < ef.effects.Count; i++)
                {
                    EquipBaseEffect eq = ef.effects[i];
                    if (eq.type == (int)ETrapEffect.TE_Trap_Battle)
                    {
                        eq.effect = growthValue;
                    }
                }
                break;
            // Selectors 0 to 7 override param2 to param9, the summoned unit stats that
            // FillEquipByCSV copied from the golem table.
            case ETrapEffect.TE_Trap_Create:
                for (int i = 0; i < ef.effects.Count; i++)
                {
                    EquipBaseEffect eq = ef.effects[i];
                    if (eq.type == (int)ETrapEffect.TE_Trap_Create)
                    {
                        if (effectIndex == 0)
                        {
                            eq.param2 = growthValue;
                        }
                        else if (effectIndex == 1)
                        {
                            eq.param3 = growthValue;
                        }
                        else if (effectIndex == 2)
                        {
                            eq.param4 = growthValue;
                        }
                        else if (effectIndex == 3)
                        {
                            eq.param5 = growthValue;
                        }
                        else if (effectIndex == 4)
                        {
                            eq.param6 = growthValue;
                        }
                        else if (effectIndex == 5)
                        {
                            eq.param7 = growthValue;
                        }
                        else if (effectIndex == 6)
                        {
                            eq.param8 = growthValue;
                        }
                        else if (effectIndex == 7)
                            eq.param9 = growthValue;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Loads one battle into the library and starts it. Order matters: local state and library
    /// lists are cleared first, and m_kBattleData is assigned before equipment because CreateTroop
    /// adds summoned units through GetBattleWarrior. A warrior with an unknown skill ends the
    /// method early, so neither LogicDllInterface.Fight nor the scene load happens.
    /// </summary>
    public void Fight(BattleData battledata)
    {
        ClearLocalBattleVars();
        InitBattleLogicCommon();

        m_iBattleType = battledata.type;
        m_iRandNum = battledata.randnum;
        m_fEncourageMoral = battledata.attack.extramorale;
        m_kBattleData = battledata;

        // Watch mode must be known before any equipment is filled, because FillEquipByCSV reads
        // it.
        if (battledata.attack.pid != PlayerData.Instance().GetPlayerID() &&
            battledata.defence.pid != PlayerData.Instance().GetPlayerID())
            m_bWatchMode = true;

        AddTechRestraint(0, battledata.attack.tech);
        AddTechRestraint(1, battledata.defence.tech);

        if (null != battledata.attack.warriors)
        {
            for (int i = 0; i < battledata.attack.warriors.Count; ++i)
            {
                WarriorDesc kDes = battledata.attack.warriors[i];
                if (!IsExistSkill(kDes.nSkillID))
                {
                    Debug.LogError("battledata skill not exist " + kDes.nSkillID);
                    return;
                }
                AddWarriorInfo(0, kDes);
            }
        }

        if (null != battledata.defence.warriors)
        {
            for (int i = 0; i < battledata.defence.warriors.Count; ++i)
            {
                WarriorDesc kDes = battledata.defence.warriors[i];
                if (!IsExistSkill(kDes.nSkillID))
                {
                    Debug.LogError("battledata skill not exist " + kDes.nSkillID);
                    return;
                }
                AddWarriorInfo(1, kDes);
            }
        }

        // Npc warriors go to side 2, and each one's card ID is passed to the friend system, which
        // is left holding the last one's. An unknown npc skill also ends the setup, without a log
        // line.
        if (null != battledata.npc && null != battledata.npc.warriors)
        {
            for (int i = 0; i < battledata.npc.warriors.Count; ++i)
            {
                WarriorDesc kDes = battledata.npc.warriors[i];
                if (!IsExistSkill(kDes.nSkillID))
                {
                    return;
                }
                AddWarriorInfo(2, kDes);
                Singleton<SYSFriendSystem>.Instance().SetLastBattleFriendCardID(kDes.csvid);
            }
        }

        // The equipment log is rebuilt for each fight; AddEquipToDll appends text for every piece.
        m_sEquipLog = "Equips:\n";

        if (null != battledata.attack && null != battledata.attack.equipments)
        {
            for (int i = 0; i < battledata.attack.equipments.Count; ++i)
            {
                EquipDesc redEquip = battledata.attack.equipments[i];
                if (null != redEquip)
                {
                    EquipEffect ef = new EquipEffect();
                    ef.csvid = redEquip.csvid;
                    // Attack equipment is filled with belongRed true, so it is always visible and
                    // its sides resolve from the red point of view.
                    FillEquipByCSV(ef, redEquip.csvid, redEquip.posx, redEquip.posy, true);
                    if (null != redEquip.growth)
                    {
                        for (int g = 0; g < redEquip.growth.Count; ++g)
                        {
                            AddEquipGrowth(ef, redEquip.growth[g].type, redEquip.growth[g].value);
                        }
                    }
                    // After growth the piece lasts as long as its longest effect when that is
                    // longer than the table value; effects of type TE_Trap_None are ignored.
                    foreach (EquipBaseEffect eq in ef.effects)
                    {
                        if (eq.type != (int)ETrapEffect.TE_Trap_None && eq.lifeRound > ef.lifeRound)
                        {
                            ef.lifeRound = eq.lifeRound;
                        }
                    }
                    // AddEquipToDll returns -1 for a piece that only summons a unit, and AddEquip
                    // then records nothing.
                    int id = AddEquipToDll(ef);
                    AddEquip(id, ef);
                }
            }
        }

        if (null != battledata.defence && null != battledata.defence.equipments)
        {
            for (int i = 0; i < battledata.defence.equipments.Count; ++i)
            {
                EquipDesc blueEquip = battledata.defence.equipments[i];
                if (null != blueEquip)
                {
                    EquipEffect ef = new EquipEffect();
                    ef.csvid = blueEquip.csvid;
                    // Defence equipment resolves sides from the blue point of view and is hidden
                    // unless its table row is visible or watch mode is on.
                    FillEquipByCSV(ef, blueEquip.csvid, blueEquip.posx, blueEquip.posy, false);
                    if (null != blueEquip.growth)
                    {
                        for (int g = 0; g < blueEquip.growth.Count; ++g)
                        {
                            AddEquipGrowth(ef, blueEquip.growth[g].type, blueEquip.growth[g].value);
                        }
                    }
                    foreach (EquipBaseEffect eq in ef.effects)
                    {
                        if (eq.type != (int)ETrapEffect.TE_Trap_None && eq.lifeRound > ef.lifeRound)
                        {
                            ef.lifeRound = eq.lifeRound;
                        }
                    }
                    int id = AddEquipToDll(ef);
                    AddEquip(id, ef);
                }
            }
        }

        // Each cast item's side is overwritten, 0 for attack and 1 for defence, before it is
        // queued in the library.
        if (null != battledata.attack && null != battledata.attack.skillQueue && null != battledata.attack.skillQueue.items)
        {
            for (int i = 0; i < battledata.attack.skillQueue.items.Count; ++i)
            {
                SkillCastQueue.Item item = battledata.attack.skillQueue.items[i];
                item.side = 0;
                AddSkillCastInfo(item);
            }
        }
        if (null != battledata.defence && null != battledata.defence.skillQueue && null != battledata.defence.skillQueue.items)
        {
            for (int i = 0; i < battledata.defence.skillQueue.items.Count; ++i)
            {
                SkillCastQueue.Item item = battledata.defence.skillQueue.items[i];
                item.side = 1;
                AddSkillCastInfo(item);
            }
        }

        // Each troop's zhanli is turned into a level by SYSInfoSystem and sent both alone and
        // together with the raw value.
        int red_zhanli_level = SYSInfoSystem.Instance().GetZhanliLevel(battledata.attack.zhanli);
        int blue_zhanli_level = SYSInfoSystem.Instance().GetZhanliLevel(battledata.defence.zhanli);
        LogicDllInterface.SetZhanliLevel(0, red_zhanli_level);
        LogicDllInterface.SetZhanliLevel(1, blue_zhanli_level);
        LogicDllInterface.SetTroopDesc(0, red_zhanli_level, battledata.attack.zhanli);
        LogicDllInterface.SetTroopDesc(1, blue_zhanli_level, battledata.defence.zhanli);
        LogicDllInterface.SetRunMode(battledata.runmode);
        LogicDllInterface.SetLimitRound(battledata.limitround);

        // Manual play is passed as the run mode's bit test; the scene load only follows once the
        // library holds the whole setup.
        LogicDllInterface.Fight(battledata.randnum, GetModeRunning(EDllRunMode.RM_MANUAL));

        Game.Instance().LoadBattleScene();
    }
	
	/// <summary>
	/// 发送PVP结果 必须真正战斗之后才能发送
	/// </summary>
	public void SendRealBattleInfo() 
	{
		// Nothing is sent for the demo battle or when the replay bit is set. Otherwise
		// m_kSCBattleInfo must hold the battle this fight came from, since its battledata is what
		// gets rewritten and sent.
		if( m_bDemon || (m_kBattleData.runmode&(int)EDllRunMode.RM_REPLAY) != 0 )
		{
			return;
		}
		
		// Missing queues are created, then every queue is emptied, so the sent queues hold only
		// the casts the library recorded in this fight.
		BattleData kData = m_kSCBattleInfo.battledata;
		if( null == kData.attack.skillQueue )
		{
			kData.attack.skillQueue = new SkillCastQueue();
			kData.attack.skillQueue.items = new List<SkillCastQueue.Item>();
		}
		if( null == kData.defence.skillQueue )
		{
			kData.defence.skillQueue = new SkillCastQueue();
			kData.defence.skillQueue.items = new List<SkillCastQueue.Item>();
		}
        if( null != kData.npc && null == kData.npc.skillQueue )
        {
            kData.npc.skillQueue = new SkillCastQueue();
            kData.npc.skillQueue.items = new List<SkillCastQueue.Item>();
        }
		kData.attack.skillQueue.items.Clear();
		kData.defence.skillQueue.items.Clear();
        if( null != kData.npc )
        {
            kData.npc.skillQueue.items.Clear();
        }

		// Side 0 casts go to the attack queue, side 1 to defence and side 2 to npc; only frame and
		// caster GID come from the library, and skillID is sent as 0.
		int nCount1 = LogicDllInterface.GetSkillCastCount(0);
		if( nCount1 > 0 )
		{
			for(int i=0;i<nCount1;++i)
			{
				SkillCastQueue.Item item = new SkillCastQueue.Item();
				int nFrame = 0;
				int nGid = 0;
                LogicDllInterface.GetSkillCastItem(0, i, ref nFrame, ref nGid);
				item.casterGID = nGid;
				item.skillID = 0;
				item.castFrame = nFrame;
				item.side = 0;

				kData.attack.skillQueue.items.Add( item );
			}
		}

		nCount1 = LogicDllInterface.GetSkillCastCount(1);
		if( nCount1 > 0 )
		{
			for(int i=0;i<nCount1;++i)
			{
				SkillCastQueue.Item item = new SkillCastQueue.Item();
				int nFrame = 0;
				int nGid = 0;
                LogicDllInterface.GetSkillCastItem(1, i, ref nFrame, ref nGid);
				item.casterGID = nGid;
				item.skillID = 0;
				item.castFrame = nFrame;
				item.side = 1;

				kData.defence.skillQueue.items.Add( item );
			}
		}

        if (null != kData.npc)
        {
            nCount1 = LogicDllInterface.GetSkillCastCount(2);
            if (nCount1 > 0)
            {
                for (int i = 0; i < nCount1; ++i)
                {
                    SkillCastQueue.Item item = new SkillCastQueue.Item();
                    int nFrame = 0;
                    int nGid = 0;
                    LogicDllInterface.GetSkillCastItem(2, i, ref nFrame, ref nGid);
                    item.casterGID = nGid;
                    item.skillID = 0;
                    item.castFrame = nFrame;
                    item.side = 2;
                    kData.npc.skillQueue.items.Add(item);
                }
            }
        }

		// 将鼓数保存下来
		kData.attack.hitnum = LogicDllInterface.GetDrumHits(0);
		kData.defence.hitnum = LogicDllInterface.GetDrumHits(1);

		// 将回合数也保存一下, 方便绘制战报
		m_kSCBattleInfo.iround = LogicDllInterface.GetCurResolvedRound();

		// 记录是否胜利
		m_kSCBattleInfo.bWin = (LogicDllInterface.GetRedSideWin() == 1);

		// 记录战斗胜利的星星数
		m_kSCBattleInfo.iGetStar = m_iGetStars;

		// Stars come from the last UpdateBattleState call; if it did not run for this fight, the 0
		// set when the fight started is sent.
		Game.Instance().GetNetMsgSender().Send(m_kSCBattleInfo, ProtocolType.CS_REAL_BATTLE_INFO);

		// Sets the flag the matching system reads once the result is sent; other battle types set
		// none.
		if (m_iBattleType ==   (int)EBattleType.EBT_Competitor)
		{
			Singleton<SYSCompetitor>.Instance().m_bShowUI = true;
		}
		else if( m_iBattleType == (int)EBattleType.EBT_Casual_Fight || m_iBattleType == (int)EBattleType.EBT_Arena_PVP )
		{
			Singleton<SYSArenaSystem>.Instance().m_bShowUIArena = true;
		}
		else if( m_iBattleType == (int)EBattleType.EBT_CupTeam )
		{
			Singleton<SYSTeamBattleSystem>.Instance().m_bFighting = true;
		}

        OSSLog.Level.ELevelType level_type;

        // The OSS level log uses the level ID band: below 1000 normal, below 2000 advanced, below
        // 3000 challenge, and 3000 or more logs nothing. PVP types have level ID -1 and therefore
        // log as normal.
        if( 1000 > GetCurLevelID() )
        {
            level_type = OSSLog.Level.ELevelType.normal;
        }
        else if( 2000 > GetCurLevelID() )
        {
            level_type = OSSLog.Level.ELevelType.advanced;
        }
        else if( 3000 > GetCurLevelID() )
        {
            level_type = OSSLog.Level.ELevelType.challenge;
        }
        else
        {
            return;
        }

        OSSLog.Level.End(level_type, GetCurLevelID(), m_bWin);
	}

	/// <summary>
	/// Runs a fixed demo battle without server data: five card IDs per side with fixed positions,
	/// zhanfa values and skill priorities, tech ratios of 1, run mode RM_DEMO and five opened slots
	/// for each side. m_bDemon is set so the result is never sent.
	/// </summary>
	public void ShowLocalBattleInfo(int iBattleID)
	{
		LogicDllInterface.ClearWarriorDescAPI();

		LogicDllInterface.SetFramesPerSecond(m_nFramesPerSecond);//帧率设置

		LogicDllInterface.AddTechRestraint( 0, 1, 1, 1); 
		LogicDllInterface.AddTechRestraint( 1, 1, 1, 1);

		int nSkillID0 = -1;//第一个被动技能
		int nSkillID1 = -1;//第二个被动技能
		int nSkillID2 = -1;//第三个被动技能
        int nGender = 1;

		m_bDemon = true;
		m_kBattleData = new BattleData();

		m_kBattleData.attack = new BattleTroop();
		m_kBattleData.attack.warriors = new List<WarriorDesc>();
		
		m_kBattleData.defence = new BattleTroop();
		m_kBattleData.defence.warriors = new List<WarriorDesc>();

        m_kBattleData.npc = new BattleTroop();
        m_kBattleData.npc.warriors = new List<WarriorDesc>();

		m_kBattleData.attack.tech = new TechRestraint();
		m_kBattleData.attack.tech.fGongToQiang = 1.0f;
		m_kBattleData.attack.tech.fQiangToQi = 1.0f;
		m_kBattleData.attack.tech.fQiToGong = 1.0f;
		
		m_kBattleData.defence.tech = new TechRestraint();
		m_kBattleData.defence.tech.fGongToQiang = 1.0f;
		m_kBattleData.defence.tech.fQiangToQi = 1.0f;
		m_kBattleData.defence.tech.fQiToGong = 1.0f;

		// battledata is the same object as m_kBattleData, so the warriors added below are the ones
		// GetBattleWarrior returns.
		BattleData battledata = m_kBattleData;

		int[] nCards = new int[]{219, 220, 221, 222, 223};
		int[] PosX = new int[]{56, 56, 56, 46, 46};
		int[] PosY = new int[]{0, -16, 16, -16, 16};
        int[] sp = new int[] { 449, 8, 0, 0, 0 };
	    int[] zhanfa = new int[]{5,3,3,5,5};

		AddTechRestraint(0, battledata.attack.tech);
		AddTechRestraint(1, battledata.defence.tech);

		// A card missing from the table is skipped; a missing normal skill ends the demo before
		// the fight starts.
		for(int n=0; n<5; ++n)
		{
			CSVCard.Item item = CSVCard.Instance().GetItem(nCards[n]);
			if( null == item )
			{
				continue;
			}
			
			WarriorDesc des = new WarriorDesc();
			if (null == item)
			{
				continue;
			}

			_getPassiveSkillParams(nCards[n], ref nSkillID0, ref nSkillID1, ref nSkillID2);
            _getGender(nCards[n], ref nGender);
			
			int nSkillID;
			CSVCard.Instance().GetNormalSkill(nCards[n], out nSkillID);
			
			if (!IsExistSkill(nSkillID))
				return;
			
			des.nForce = item.fForce;
			des.nIntelligence = item.fIntelligence;
			des.nTroops = item.fTroops;//兵力
			des.fMorale = 0.0f;//初始士气
            des.nLevel = 0;
			des.nSkillID = nSkillID;//技能ID
			des.nMiliType = item.nMiliType;
			des.nZhanfa = zhanfa[n];
            // Red positions are negated, so the first red card starts at (-56, 0), while blue
            // cards use their values as given.
            des.fStartPosX = -PosX[n];//X坐标
            des.fStartPosY = -PosY[n];//Y坐标
			
			des.nNation = item.nCountry;
			
			des.csvid = nCards[n];
			des.nSkillPriority = sp[n];
			
			// Sent straight to the library rather than through AddWarriorInfo, so there is no
			// quality-based level and no passives; the GID is still recorded for the result fills.
			int gid = LogicDllInterface.AddWarriorDescAPI(0, des.nForce, des.nIntelligence, des.nTroops, des.fMorale, des.nSkillID,
				des.nMiliType, des.nZhanfa, des.fStartPosX, des.fStartPosY, des.nNation, des.csvid, des.nLevel, des.nSkillPriority,
                nGender, 0, 0.0f, 0.0f, 0);
			
			m_lSideGids[0].Add( gid );
			
			battledata.attack.warriors.Add(des);
		}
		
		int[] nCards2 = new int[]{215, 214, 216, 217, 218};
		int[] PosX2 = new int[]{56, 66, 76, 76, 76};
		int[] PosY2 = new int[]{0, 0, -16, 16, 0};
		int[] sp2 = new int[]{1,8,0,0,0};
		int[] zhanfa2 = new int[]{1,1,5,5,3};
		for(int n=0; n<5; ++n)
		{
			CSVCard.Item item = CSVCard.Instance().GetItem(nCards2[n]);
			if( null == item )
			{
				continue;
			}
			
			WarriorDesc des = new WarriorDesc();
			if (null == item)
			{
				continue;
			}
			_getPassiveSkillParams(nCards2[n], ref nSkillID0, ref nSkillID1, ref nSkillID2);
            _getGender(nCards2[n], ref nGender);
			int nSkillID;
			CSVCard.Instance().GetNormalSkill(nCards2[n], out nSkillID);
			
			if (!IsExistSkill(nSkillID))
				return;
			
			des.nForce = item.fForce;
			des.nIntelligence = item.fIntelligence;
			des.nTroops = item.fTroops;//兵力
			des.fMorale = 0.0f;//初始士气
			des.nLevel = 0;
			des.nSkillID = nSkillID;//技能ID
			des.nMiliType = item.nMiliType;
			des.nZhanfa = zhanfa2[n];
			des.fStartPosX = PosX2[n];//X坐标
			des.fStartPosY = PosY2[n];//Y坐标
			
			des.nNation = item.nCountry;
			
			des.csvid = nCards2[n];
			des.nSkillPriority = sp2[n];
			
			int gid = LogicDllInterface.AddWarriorDescAPI(1, des.nForce, des.nIntelligence, des.nTroops, des.fMorale, des.nSkillID,
                                 des.nMiliType, des.nZhanfa, des.fStartPosX, des.fStartPosY, des.nNation, des.csvid, des.nLevel, des.nSkillPriority,
                                 nGender, 0, 0.0f, 0.0f, 0);      
			m_lSideGids[1].Add( gid );
			
			battledata.defence.warriors.Add(des);
		}
		
		// These set the fields Fight would otherwise set; the battle type counts as PVP for
		// GetCurLevelID and IsPVEBattle.
		m_fEncourageMoral = 0.0f;
		m_iRandNum = 123;
		m_iBattleType = (int)EBattleType.EBT_PVP;
		m_iGetStars = 0;
		LogicDllInterface.ClearSkillCastInfo();
        LogicDllInterface.SetRunMode( (int)EDllRunMode.RM_DEMO );
        LogicDllInterface.SetOpenedWarriorCount( 5, 5 );
		LogicDllInterface.Fight( m_iRandNum, false );
		Game.Instance().LoadBattleScene();
	}
	
	
	/// <summary>
	/// bDead is set to false before the library call; the return value and nFlag come from the
	/// library.
	/// </summary>
	public bool GetWarriorState(int nIndex, ref bool bDead, ref int nFlag)
	{
		bDead = false;
		return LogicDllInterface.GetWarriorState(nIndex, ref bDead, ref nFlag);
	}

	//外部调用，战斗请求
	public void SendActivityBattle()
	{
		// Requests an activity battle; the screen wait is tied to message 803, the one
		// RecieveSCProBattleInfo handles.
		CSBattle kCSBattle = new CSBattle();
		kCSBattle.prototype = (int)EBattleType.EBT_Activity;
		kCSBattle.battleType = (int)EBattletypeActivity.EBA_Cunzhuang;
		kCSBattle.battleValue = 0;

		Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg(803, 0.5f, 5.0f);

		Game.Instance().GetNetMsgSender().Send(kCSBattle, ProtocolType.CS_BATTLE);
	}

	/// <summary>
	/// Sides other than red, blue and neutral give null, as does neutral when there is no npc
	/// troop; battle data must already be loaded.
	/// </summary>
	public List<WarriorDesc> GetBattleWarrior(ESide side)
	{
		if( ESide.SIDE_Red == side )
		{
			return m_kBattleData.attack.warriors;
		}
		else if( ESide.SIDE_Blue == side )
		{
			return m_kBattleData.defence.warriors;
		}
        else if (ESide.SIDE_Neutral == side)
        {
            if( null == m_kBattleData.npc )
            {
                return null;
            }
            return m_kBattleData.npc.warriors;
        }

		return null;
	}

	public int GetBattleType()
	{
		return m_iBattleType;
	}

	/// <summary>
	/// Creates the result and its frame list when missing and makes sure a first frame exists; only
	/// frame 0 is refilled, reusing the objects already there.
	/// </summary>
	public void RecieveBattleResult()
	{
		if( null == m_kBattleResult )
		{
			m_kBattleResult = new SCBattleResult();
		}
		if( null == m_kBattleResult.frames )
		{
			m_kBattleResult.frames = new List<SCBattleResult.Frame>();
		}

		if( m_kBattleResult.frames.Count < 1 )
		{
			m_kBattleResult.frames.Add( new SCBattleResult.Frame() );
		}

		fillResult( m_kBattleResult.frames[0] );
	}

	private void fillResult(SCBattleResult.Frame kFrame)
	{
		// 放入血量
		fillRed( kFrame );

		fillBlue( kFrame );

		// 放入 Action (目前只有 ShenQiHuanHua )
		fillAction( kFrame );
	}

	/// <summary>
	/// Writes one entry per GID in m_lSideGids[0] order: existing entries are overwritten, missing
	/// ones appended, and extras past the GID count removed. E.g. a frame holding 5 entries with 3
	/// red GIDs ends with 3. Morale is read for side 0.
	/// </summary>
	private void fillRed( SCBattleResult.Frame kFrame )
	{
		int iSide = 0;

		if( null == kFrame.redhp )
		{
			kFrame.redhp = new List<float>();
			kFrame.redForce = new List<float>();
            kFrame.redIntel = new List<float>();
		}

		int count = LogicDllInterface.GetWarriorCount(iSide);
		int i = 0;
		List<int> lGids = m_lSideGids[iSide];
		for (;i<lGids.Count; ++i)
		{
			if( i < kFrame.redhp.Count )
			{
				kFrame.redhp[i] = LogicDllInterface.GetHP(lGids[i]);
				kFrame.redForce[i] = LogicDllInterface.GetForce(lGids[i]);
				kFrame.redIntel[i] = LogicDllInterface.GetIntelligence(lGids[i]);
			}
			else
			{
				kFrame.redhp.Add( LogicDllInterface.GetHP(lGids[i]) );
				kFrame.redForce.Add( LogicDllInterface.GetForce(lGids[i]) );
				kFrame.redIntel.Add( LogicDllInterface.GetIntelligence(lGids[i]) );
			}
		}

		int iCount = kFrame.redhp.Count - i;
		if( iCount > 0 )
		{
			kFrame.redhp.RemoveRange( i, iCount );
			kFrame.redForce.RemoveRange( i, iCount );
		}
		if( null != kFrame.redIntel && kFrame.redIntel.Count > i )
		{
			kFrame.redIntel.RemoveRange( i, kFrame.redIntel.Count - i );
		}

		kFrame.redSideMorale = LogicDllInterface.GetMorale(iSide);
	}

	/// <summary>
	/// Same overwrite, append and trim steps as fillRed, for m_lSideGids[1] and side 1 morale.
	/// </summary>
	private void fillBlue( SCBattleResult.Frame kFrame )
	{
		int iSide = 1;
		
		if( null == kFrame.bluehp )
		{
			kFrame.bluehp = new List<float>();
			kFrame.blueForce = new List<float>();
            kFrame.blueIntel = new List<float>();
		}

		List<int> lGids = m_lSideGids[iSide];
		int i = 0;
		for (;i<lGids.Count; ++i)
		{
			if( i < kFrame.bluehp.Count )
			{
				kFrame.bluehp[i] = LogicDllInterface.GetHP( lGids[i] );
				kFrame.blueForce[i] = LogicDllInterface.GetForce( lGids[i] );
				kFrame.blueIntel[i] = LogicDllInterface.GetIntelligence( lGids[i] );
			}
			else
			{
				kFrame.bluehp.Add( LogicDllInterface.GetHP( lGids[i] ) );
				kFrame.blueForce.Add( LogicDllInterface.GetForce( lGids[i] ) );
                kFrame.blueIntel.Add(LogicDllInterface.GetIntelligence(lGids[i]));
			}
		}

		int iCount = kFrame.bluehp.Count - i;
		if( iCount > 0 )
		{
			kFrame.bluehp.RemoveRange( i, iCount );
			kFrame.blueForce.RemoveRange( i, iCount );
		}
		if( null != kFrame.blueIntel && kFrame.blueIntel.Count > i )
		{
			kFrame.blueIntel.RemoveRange( i, kFrame.blueIntel.Count - i );
		}
		
		kFrame.blueSideMorale = LogicDllInterface.GetMorale(iSide);
	}

	/// <summary>
	/// Mirrors the library's action list into the frame with the same overwrite, append and trim
	/// steps, reading base info, position and targets by action index.
	/// </summary>
	private void fillAction( SCBattleResult.Frame kFrame )
	{
		int iCount = LogicDllInterface.GetActionCount();
		if( null == kFrame.actions )
		{
			kFrame.actions = new List<SCBattleResult.Action>();
		}

		int i = 0;
		for(;i<iCount;++i)
		{
			SCBattleResult.Action kA;
			if( i < kFrame.actions.Count )
			{
				kA = kFrame.actions[i];
			}
			else
			{
				kA = new SCBattleResult.Action();
				kFrame.actions.Add( kA );
			}

			int wid = 0;
			int action = 0;
			int actionValue = 0;
			LogicDllInterface.GetActionBaseInfo( i,  ref wid, ref action, ref actionValue );

			kA.warriorID = wid;
			kA.actionType = action;
			kA.actionValue = actionValue;
			float fPosX = 0.0f, fPosY = 0.0f;
			LogicDllInterface.GetActionPosInfo( i, ref fPosX, ref fPosY );
			kA.posx = fPosX; kA.posy = fPosY;
			fillTargetDetail( i, kA );
		}
		if( kFrame.actions.Count > i )
		{
			kFrame.actions.RemoveRange( i, kFrame.actions.Count - i );
		}
	}
	
	/// <summary>
	/// Same reuse pattern for one action's targets: skill index, target ID and value per target,
	/// with surplus entries trimmed.
	/// </summary>
	private void fillTargetDetail( int nActionIndex, SCBattleResult.Action kA )
	{
		if( null == kA.targetWarriors )
		{
			kA.targetWarriors = new List<SCBattleResult.Action.TargetDetail>();
		}
		int iCount = LogicDllInterface.GetActionTargetsCount( nActionIndex );
		int i = 0;
		for(;i<iCount;++i)
		{
			int id = 0;
			int nSkillIndex = 0;
			float v = 0.0f;
			LogicDllInterface.GetActionTarget( nActionIndex, i, ref nSkillIndex, ref id, ref v );
			SCBattleResult.Action.TargetDetail kDetail = new SCBattleResult.Action.TargetDetail();
			if( i < kA.targetWarriors.Count )
			{
				kDetail = kA.targetWarriors[i];
			}
			else
			{
				kDetail = new SCBattleResult.Action.TargetDetail();
				kA.targetWarriors.Add( kDetail );
			}
			kDetail.targetID = id;
			kDetail.nSkillIndex = nSkillIndex;
			kDetail.detailValue = v;
		}

		if( kA.targetWarriors.Count > i )
		{
			kA.targetWarriors.RemoveRange( i, kA.targetWarriors.Count - i );
		}
	}

	/// <summary>
	/// Indices outside 0 to ms_nMaxWarriorCount1v1 - 1 are ignored.
	/// </summary>
	public void SetTroopsPos(int index, Vector3 tmpPos)
	{
		if( index < 0 || index >= WarriorDef.ms_nMaxWarriorCount1v1 )
		{
			return;
		}
		m_kWarriorPos[index] = tmpPos;
		m_kTroopsHasPos[index] = true;
	}

	/// <summary>
	/// Compares only x and y, with Mathf.Approximately, and only against slots that have a
	/// position.
	/// </summary>
	public bool IsHaveTroopsPos(Vector3 tmpPos)
	{
		for (int i = 0; i < WarriorDef.ms_nMaxWarriorCount1v1; ++i)
		{
			Vector3 kPos = m_kWarriorPos[i];
			if (m_kTroopsHasPos[i] && Mathf.Approximately(kPos.x, tmpPos.x) && Mathf.Approximately(kPos.y, tmpPos.y))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns 95 plus the number of slots whose z is smaller than the chosen slot's. Every z is
	/// first rewritten as x*100 + y*1000, and slots never set stay at zero and are counted too.
	/// E.g. the chosen slot at (1, 2) gets 2100, so an unset slot (0) and one at (5, 1) (1500) both
	/// count, giving 97.
	/// </summary>
	public int GetTroopsDepth(int index)
	{
		float posZ = 0.0f;
		for (int i = 0; i < WarriorDef.ms_nMaxWarriorCount1v1; ++i)
		{
			Vector3 kPos = m_kWarriorPos[i];
			m_kWarriorPos[i].z = kPos.x * 100 + kPos.y * 1000;
			if (index == i)
			{
				posZ = m_kWarriorPos[i].z;
			}
		}
		int nFrontCount = 0;
		for (int i = 0; i < WarriorDef.ms_nMaxWarriorCount1v1; ++i)
		{
			Vector3 kPos = m_kWarriorPos[i];
			if (posZ > kPos.z)
			{
				nFrontCount += 1;
			}
		}
		return 95 + nFrontCount;
	}

	/// <summary>
	/// True when battle data exists and its run mode shares any bit with the given mode.
	/// </summary>
	public bool GetModeRunning( EDllRunMode mode )
	{
		return m_kBattleData != null && (m_kBattleData.runmode & (int)mode) != 0;
	}

    /// <summary>
    /// Needs the current game event to be the exception event with at least one integer, which is
    /// appended to the notice. It then logs an HP line per side, reading HP by index from 0 up to
    /// that side's warrior count.
    /// </summary>
    private void OnBattleException()
    {
        GameEvent e = PlayerData.Instance().GetGameEvent();
        if (e.eventtype != (int)GameEventType.BattleException)
        {
            return;
        }

        if (e.intparam.Count < 1)
        {
            Debug.LogError("Param Error.");
            return;
        }
        Singleton<SYSInfoSystem>.Instance().AddUIMessageNotice(ConstString.BattleExecption + e.intparam[0]);

        string info = " R:";
        for (int i = 0; i < LogicDllInterface.GetWarriorCount(0); i++ )
        {
            info += i.ToString() + " " + LogicDllInterface.GetHP(i) + " ";
        }
        info += " B:";
        for (int i = 0; i < LogicDllInterface.GetWarriorCount(1); i++)
        {
            info += i.ToString() + " " + LogicDllInterface.GetHP(i) + " ";
        }
        Debug.Log(info);
        Singleton<SYSInfoSystem>.Instance().AddClientLog(EClientLogType.ECLT_BattleVerify, info);
        Game.Instance().ReportLog(EClientLogType.ECLT_BattleVerify);
    }

	/// <summary>
	/// Only flags the request; Update opens the confirm dialog once in a game scene and not
	/// loading.
	/// </summary>
	private void OnRestartBattle()
	{
		GameEvent e = PlayerData.Instance().GetGameEvent();
		if (e.eventtype != (int)GameEventType.RestartBattleConfirm)
		{
			return;
		}
		m_bRestartConfirm = true;
	}

    /// <summary>
    /// The event's first string parameter is formatted into the arena notice.
    /// </summary>
    private void OnEventArenaInBattle()
    {
        GameEvent e = PlayerData.Instance().GetGameEvent();
        if (e.eventtype != (int)GameEventType.ArenaInBattle)
        {
            return;
        }

        string sFormat = string.Format( ConstString.ArenaInBattle, e.strparam[0] );
        Singleton<SYSInfoSystem>.Instance().AddUIMessageNotice( sFormat );
    }

    private void OnEventArenaInBattleOverTime()
    {
        GameEvent e = PlayerData.Instance().GetGameEvent();
        if (e.eventtype != (int)GameEventType.ArenaInBattleOverTime)
        {
            return;
        }
        Singleton<SYSInfoSystem>.Instance().AddUIMessageNotice(ConstString.ArenaInBattleOverTime);
    }

	/// <summary>
	/// With no integers the activity ID stays -1; a found activity has its battle restored, and
	/// rich-card activities also receive the event.
	/// </summary>
	private void OnRestartBattleExtraInfo()
	{
		GameEvent e = PlayerData.Instance().GetGameEvent();
		if (e.eventtype != (int)GameEventType.RestartBattleExtraInfo)
		{
			return;
		}

		int iActID = -1; 
		if (null == e.intparam)
		{
			return;
		}
		if (e.intparam.Count > 0)
		{
			iActID = e.intparam[0];
		}

		CSVActivity.Item item = CSVActivity.Instance().GetItem(iActID);
		if (null == item)
			return;

        Singleton<SYSActivitySystem>.Instance().RestoreBattle(iActID);
        switch ((EActType)item.nType)
        {
            case EActType.EAT_Rich:
                var acRich = (SYSAcivityRichCard)Singleton<SYSActivitySystem>.Instance().GetAcivity(iActID);
                acRich.OnBattleRestartUpdate(e);
                break;
        }
	}

	/// <summary>
	/// Both answers send the same event type with GER_OK or GER_Cancel as its only integer.
	/// </summary>
	private void OnSelectReqOk()
	{
		GameEvent kEvent = new GameEvent();
		kEvent.eventtype = (int)GameEventType.RestartBattleConfirm;
		kEvent.intparam = new List<int>();
		kEvent.intparam.Add((int)GameEventResult.GER_OK);
		
		Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_RESTARTBATTLECONFIRM);
	}
	
	private void OnSelectReqCancel()
	{
		GameEvent kEvent = new GameEvent();
		kEvent.eventtype = (int)GameEventType.RestartBattleConfirm;
		kEvent.intparam = new List<int>();
		kEvent.intparam.Add((int)GameEventResult.GER_Cancel); 
		
		Game.Instance().GetNetMsgSender().Send(kEvent, ProtocolType.CS_RESTARTBATTLECONFIRM);
	}

	/// <summary>
	/// Reads the cache built by _initCSVSkills; null for an unknown ID.
	/// </summary>
	public CSVSkillItem GetCSVSkill(int nSkillID)
	{
		if (m_dCSVSkills.ContainsKey(nSkillID))
			return m_dCSVSkills[nSkillID];

		return null;
	}

	/// <summary>
	/// The index must be below max_skill_count; slot 1 is null for skills without a sub effect.
	/// </summary>
	public SkillItem GetSkill(int nSkillID, int nSkillIndex)
	{
		if (nSkillIndex >= CSVSkillItem.max_skill_count)
			return null;

		if (m_dCSVSkills.ContainsKey(nSkillID))
		{
			CSVSkillItem skillItem = m_dCSVSkills[nSkillID];
			return skillItem.m_arrSkills[nSkillIndex];
		}

		return null;
	}

	/// <summary>
	/// Returns the first passive skill, of the warrior at that index in the side's list, whose type
	/// equals eType. A bad side, index or missing list gives null, and passive IDs not in the
	/// passive table are skipped.
	/// </summary>
	public CSVPassiveSkill.Item GetCardPassiveItemByIndex(ESide side, int index, EPassiveSkill eType)
	{
		List<WarriorDesc> lWarriors;
		if( ESide.SIDE_Red == side )
		{
			lWarriors = m_kBattleData.attack.warriors;
		}
		else if( ESide.SIDE_Blue == side )
		{
			lWarriors = m_kBattleData.defence.warriors;
		}
        else if (ESide.SIDE_Neutral == side)
        {
            if( null == m_kBattleData.npc )
            {
                return null;
            }
            lWarriors = m_kBattleData.npc.warriors;
        }
		else
		{
			return null;
		}

		if( null == lWarriors || index < 0 || lWarriors.Count <= index )
		{
			return null;
		}

		WarriorDesc kWd = lWarriors[index];

        if (null == kWd || null == kWd.passiveskills)
        {
            return null;
        }

		foreach( int nID in kWd.passiveskills )
		{
			CSVPassiveSkill.Item item = CSVPassiveSkill.Instance().GetItem(nID);
			if (null != item && item.nType == (int)eType)
			{
				return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Finds the first warrior of the side with the given card ID and defers to
	/// GetCardPassiveItemByIndex; with duplicate card IDs only the first is used.
	/// </summary>
	public CSVPassiveSkill.Item GetCardPassiveItemByCSVID(ESide side, int csvid, EPassiveSkill eType)
	{
        if (null == m_kBattleData)
        {
            return null;
        }

		List<WarriorDesc> lWarriors;
		if( ESide.SIDE_Red == side )
		{
			lWarriors = m_kBattleData.attack.warriors;
		}
		else if( ESide.SIDE_Blue == side )
		{
			lWarriors = m_kBattleData.defence.warriors;
		}
        else if (ESide.SIDE_Neutral == side)
        {
            if( null == m_kBattleData.npc )
            {
                return null;
            }
            lWarriors = m_kBattleData.npc.warriors;
        }
		else
		{
			return null;
		}

        if (null == lWarriors || lWarriors.Count == 0)
        {
            return null;
        }

		for( int i = 0; i < lWarriors.Count; ++i )
		{
            WarriorDesc kWd = lWarriors[i];
            if (kWd.csvid == csvid)
			{
				return GetCardPassiveItemByIndex(side, i, eType);
			}
		}
		return null;
	}

	/// <summary>
	/// Handler for message 760: replaces the stored list with the event's integers; a message
	/// without them leaves the list as it was.
	/// </summary>
	private void OnBattleResult(int iMsgType, MemoryStream kStream)
	{
		GameEvent kEvent = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(GameEvent)) as GameEvent;
		if (kEvent == null || kEvent.intparam == null)
		{
			return;
		}
		m_lBattleWeapons.Clear();
		m_lBattleWeapons.AddRange(kEvent.intparam);
	}

	public void ClearBattleWeapons()
	{
		m_lBattleWeapons.Clear();
	}

	/// <summary>
	/// Returns the stored list itself, so later replacements and clears show through to callers.
	/// </summary>
	public List<int> GetBattleWeapons()
	{
		return m_lBattleWeapons;
	}

	/// <summary>
	/// Only the listed player-versus-player types return false; every other value, including types
	/// not listed, counts as PVE.
	/// </summary>
	public bool IsPVEBattle()
	{
		EBattleType eType = (EBattleType)m_iBattleType;
		switch( eType )
		{
		case EBattleType.EBT_PVP:
        case EBattleType.EBT_Arena_PVP:
		case EBattleType.EBT_Casual_Fight:
		case EBattleType.EBT_Competitor:
		case EBattleType.EBT_CupTeam:
		case EBattleType.EBT_Kakao:
			return false;
		default:
			return true;
		}
	}

    public string GetEquipLog()
    {
        return m_sEquipLog;
    }

	/// <summary>
	/// Debug text of passive IDs per troop, one line per warrior that has passives, each ID
	/// followed by a space. E.g. red warriors with [3, 5] and [7] give "Red:\n3 5 \n7 \n". Warriors
	/// without passives add nothing, and the npc block appears only when an npc troop exists.
	/// </summary>
	public string GetPassiveLog()
	{
		if (null == m_kBattleData)
		{
			return string.Empty;
		}

		string sAll = string.Empty;
		string s = string.Empty;
		List<WarriorDesc> lWarriors;
		lWarriors = m_kBattleData.attack.warriors;
		if( null != lWarriors )
		{
			s = "Red:";
			foreach( WarriorDesc kWd in lWarriors )
			{
				if( null != kWd.passiveskills )
				{
					s += "\n";
					foreach( int nID in kWd.passiveskills )
					{
						s += nID + " ";
					}
				}
			}
			sAll += s + "\n";
		}

		lWarriors = m_kBattleData.defence.warriors;
		if( null != lWarriors )
		{
			s = "Blue:";
			foreach( WarriorDesc kWd in lWarriors )
			{
				if( null != kWd.passiveskills )
				{
					s += "\n";
					foreach( int nID in kWd.passiveskills )
					{
						s += nID + " ";
					}
				}
			}
			sAll += s + "\n";
		}

        if (null != m_kBattleData.npc)
        {
            lWarriors = m_kBattleData.npc.warriors;
            if (null != lWarriors)
            {
                s = "Netural:";
                foreach (WarriorDesc kWd in lWarriors)
                {
                    if (null != kWd.passiveskills)
                    {
                        s += "\n";
                        foreach (int nID in kWd.passiveskills)
                        {
                            s += nID + " ";
                        }
                    }
                }
                sAll += s + "\n";
            }
        }
		return sAll;
	}

	/// <summary>
	/// Casts the side to an index into m_lSideGids; values of 3 and above return null.
	/// </summary>
	public List<int> GetSideGids( ESide side )
	{
		if( (int)side < 3 )
		{
			return m_lSideGids[(int)side];
		}
		return null;
	}

    /// <summary>
    /// Adds a unit summoned by equipment to the library and appends its description to the side's
    /// warrior list, so that list and m_lSideGids grow together. Morale, level, zhanfa, nation and
    /// skill priority are 0.
    /// </summary>
    private void CreateTroop(ESide side, int csvid, float posx, float posy, int force, int intelligence, int troops, float attackrange, int speed, int skillid, int militype, int ability)
    {
        WarriorDesc des = new WarriorDesc();
        des.nForce = force;
        des.nIntelligence = intelligence;
        des.nTroops = troops;
        des.fMorale = 0.0f;
        des.nLevel = 0;
        des.nSkillID = skillid;
        des.nMiliType = militype;
        des.nZhanfa = 0;
        des.fStartPosX = posx;
        des.fStartPosY = posy;
        des.nNation = 0;
        des.csvid = csvid;
        des.nSkillPriority = 0;
        des.speed = speed;
        des.summonedunit = true;
        des.attackRange = attackrange;
        des.ability = _CaculateAbility(ability);
        AddWarriorInfo((int)side, des);
        GetBattleWarrior(side).Add(des);
    }

    /// <summary>
    /// Turns a list of decimal digits into a bit mask with one bit per digit. E.g. 132 is read as
    /// digits 2, 3, 1 and gives 4 + 8 + 2 = 14. Zero or negative input gives 0.
    /// </summary>
    private int _CaculateAbility(int csvAbility)
    {
        int abilityBits = 0;
        for (; csvAbility > 0; csvAbility /= 10)
        {
            abilityBits += 1 << ((csvAbility % 10) & 0x1F);
        }
        return abilityBits;
    }

    /// <summary>
    /// Records display info for an equipment piece under its library ID; id -1, a summon-only
    /// piece, is skipped. Model and effect names come from the table row of the piece's csvid.
    /// </summary>
    private void AddEquip(int id, EquipEffect eq)
    {
        if( id != -1 )
        {
            CSVEquipmentEffect.Item item = CSVEquipmentEffect.Instance().GetItem(eq.csvid);
            EquipInfo ei = new EquipInfo();
            ei.id = id;
            ei.csvid = eq.csvid;
            ei.triggerRange = eq.triggerRange;
            ei.effectRange = eq.effectRange;
            ei.lifeRound = eq.lifeRound;
            ei.model = item.strModel;
            ei.modelLastedFx = string.Empty;
            ei.modelTriggerFx = string.Empty;
            ei.position = new Vector3(eq.pos.x, 0, eq.pos.y);
            ei.troopLastedFx = item.strTroopLasted;
            ei.troopTriggerFx = item.strTroopTriggerFx;
            ei.visible = eq.visible;
            ei.circleType = eq.circleType;
            m_EquipsInfo.Add(id, ei);
        }
    }

    /// <summary>
    /// Leaves the piece untouched when the table has no row for csvid. Otherwise reads up to four
    /// effect slots, skipping any of type 0. The first slot of type TE_Trap_Create discards the
    /// effects collected so far, keeps only itself with golem stats in param2 to param9, resolves
    /// effectSide for the opposite owner and stops.
    /// </summary>
    private void FillEquipByCSV(EquipEffect eqEffect, int csvid, float posx, float posy, bool belongRed)
    {
        CSVEquipmentEffect.Item item = CSVEquipmentEffect.Instance().GetItem(csvid);

        if (null != item)
        {
            eqEffect.csvid = csvid;
            // Own pieces, and any piece in watch mode, are always visible; enemy pieces only when
            // nVisible is 1.
            if( belongRed || m_bWatchMode )
            {
                eqEffect.visible = true;
            }
            else
            {
                eqEffect.visible = (item.nVisible == 1);
            }
            eqEffect.pos = new Vector2(posx, posy);
            eqEffect.lifeRound = item.nLifeRound;
            eqEffect.triggerRange = item.fTrigRange;
            eqEffect.effectRange = item.fEffectRange;
            eqEffect.triggerSide = GetFindSide(item.nTrigFindSide, belongRed);
            eqEffect.effectSide = GetFindSide(item.nEffectFindSide, belongRed);
            eqEffect.effectMaxTarget = item.nMaxTarget;
            eqEffect.circleType = item.nBattleShowFlag;

            eqEffect.effects = new List<EquipBaseEffect>();
            if (item.nEffectType1 != 0)
            {
                EquipBaseEffect baseEffect = new EquipBaseEffect();
                baseEffect.type = item.nEffectType1;
                baseEffect.lifeRound = item.nEffectRound1;
                baseEffect.param1 = item.nAttrType1;
                baseEffect.effect = item.fEffect1;
                if (baseEffect.type == (int)ETrapEffect.TE_Trap_Create)
                {
                    CSVEquipmentGolem.Item golem = CSVEquipmentGolem.Instance().GetItem((int)item.fEffect1);
                    if (golem != null)
                    {
                        baseEffect.param2 = golem.nWu;
                        baseEffect.param3 = golem.nZhi;
                        baseEffect.param4 = golem.nBing;
                        baseEffect.param5 = golem.nAttackRange;
                        baseEffect.param6 = golem.nSpeed;
                        baseEffect.param7 = golem.nSkill;
                        baseEffect.param8 = golem.nMilitype;
                        baseEffect.param9 = golem.nAbility;
                    }
                    // belongRed is flipped here, so for a red piece a find side type of 0 resolves
                    // to blue.
                    eqEffect.effectSide = GetFindSide(item.nEffectFindSide, !belongRed);
                    eqEffect.effects.Clear();
                    eqEffect.effects.Add(baseEffect);
                    return;
                }
                else
                {
                    eqEffect.effects.Add(baseEffect);
                }
            }
            if (item.nEffectType2 != 0)
            {
                EquipBaseEffect baseEffect = new EquipBaseEffect();
                baseEffect.type = item.nEffectType2;
                baseEffect.lifeRound = item.nEffectRound2;
                baseEffect.param1 = item.nAttrType2;
                baseEffect.effect = item.fEffect2;
                if (baseEffect.type == (int)ETrapEffect.TE_Trap_Create)
                {
                    CSVEquipmentGolem.Item golem = CSVEquipmentGolem.Instance().GetItem((int)item.fEffect2);
                    if (golem != null)
                    {
                        baseEffect.param2 = golem.nWu;
                        baseEffect.param3 = golem.nZhi;
                        baseEffect.param4 = golem.nBing;
                        baseEffect.param5 = golem.nAttackRange;
                        baseEffect.param6 = golem.nSpeed;
                        baseEffect.param7 = golem.nSkill;
                        baseEffect.param8 = golem.nMilitype;
                        baseEffect.param9 = golem.nAbility;
                    }
                    eqEffect.effectSide = GetFindSide(item.nEffectFindSide, !belongRed);
                    eqEffect.effects.Clear();
                    eqEffect.effects.Add(baseEffect);
                    return;
                }
                else
                {
                    eqEffect.effects.Add(baseEffect);
                }
            }
            if (item.nEffectType3 != 0)
            {
                EquipBaseEffect baseEffect = new EquipBaseEffect();
                baseEffect.type = item.nEffectType3;
                baseEffect.lifeRound = item.nEffectRound3;
                baseEffect.param1 = item.nAttrType3;
                baseEffect.effect = item.fEffect3;
                if (baseEffect.type == (int)ETrapEffect.TE_Trap_Create)
                {
                    CSVEquipmentGolem.Item golem = CSVEquipmentGolem.Instance().GetItem((int)item.fEffect3);
                    if (golem != null)
                    {
                        baseEffect.param2 = golem.nWu;
                        baseEffect.param3 = golem.nZhi;
                        baseEffect.param4 = golem.nBing;
                        baseEffect.param5 = golem.nAttackRange;
                        baseEffect.param6 = golem.nSpeed;
                        baseEffect.param7 = golem.nSkill;
                        baseEffect.param8 = golem.nMilitype;
                        baseEffect.param9 = golem.nAbility;
                    }
                    eqEffect.effectSide = GetFindSide(item.nEffectFindSide, !belongRed);
                    eqEffect.effects.Clear();
                    eqEffect.effects.Add(baseEffect);
                    return;
                }
                else
                {
                    eqEffect.effects.Add(baseEffect);
                }
            }
            if (item.nEffectType4 != 0)
            {
                EquipBaseEffect baseEffect = new EquipBaseEffect();
                baseEffect.type = item.nEffectType4;
                baseEffect.lifeRound = item.nEffectRound4;
                baseEffect.param1 = item.nAttrType4;
                baseEffect.effect = item.fEffect4;
                if (baseEffect.type == (int)ETrapEffect.TE_Trap_Create)
                {
                    CSVEquipmentGolem.Item golem = CSVEquipmentGolem.Instance().GetItem((int)item.fEffect4);
                    if (golem != null)
                    {
                        baseEffect.param2 = golem.nWu;
                        baseEffect.param3 = golem.nZhi;
                        baseEffect.param4 = golem.nBing;
                        baseEffect.param5 = golem.nAttackRange;
                        baseEffect.param6 = golem.nSpeed;
                        baseEffect.param7 = golem.nSkill;
                        baseEffect.param8 = golem.nMilitype;
                        baseEffect.param9 = golem.nAbility;
                    }
                    eqEffect.effectSide = GetFindSide(item.nEffectFindSide, !belongRed);
                    eqEffect.effects.Clear();
                    eqEffect.effects.Add(baseEffect);
                    return;
                }
                else
                {
                    eqEffect.effects.Add(baseEffect);
                }
            }
        }
    }

    /// <summary>
    /// Maps a table side type to an ESide from the owner's view: 0 is the owner's side, 1 the other
    /// side, any other value neutral. E.g. type 1 on a blue piece gives red.
    /// </summary>
    private int GetFindSide(int findSideType, bool belongRed)
    {
        int findSide = 0;
        if (belongRed)//我方
        {
            if (findSideType == 0)
                findSide = (int)ESide.SIDE_Red;
            else if (findSideType == 1)
                findSide = (int)ESide.SIDE_Blue;
            else//全部
                findSide = (int)ESide.SIDE_Neutral;
        }
        else//敌方
        {
            if (findSideType == 0)
                findSide = (int)ESide.SIDE_Blue;
            else if (findSideType == 1)
                findSide = (int)ESide.SIDE_Red;
            else//全部
                findSide = (int)ESide.SIDE_Neutral;
        }

        return findSide;
    }

    /// <summary>
    /// Creates the piece in the library with one trigger at its position, then adds each non-summon
    /// effect with a duration of at least one round, sending 0 or less as 1. A summon effect
    /// instead spawns a unit through CreateTroop, removes the piece again and returns -1. Each case
    /// appends colour-tagged text to m_sEquipLog.
    /// </summary>
    private int AddEquipToDll(EquipEffect ef)
    {
        Vector2 pos = ef.pos;
		string equipinfo = string.Empty;
        int eqid = LogicDllInterface.CreateEquipment(ef.lifeRound, pos.x, pos.y);

        LogicDllInterface.AddEquipmentTrigger(eqid, 0, 0, ef.triggerSide, ef.effectMaxTarget, ef.triggerRange, pos.x, pos.y, 0);

        CSVEquipmentEffect.Item item = CSVEquipmentEffect.Instance().GetItem(ef.csvid);
        if (null != item)
        {
			// Substring(5) drops the enum prefix, so SIDE_Red prints as Red.
			equipinfo += "[00FF00]" + item.strName + "[-]找:[00FF00]" + ((ESide)ef.triggerSide).ToString().Substring(5) 
				+ "[-]范:[00FF00]" + ef.triggerRange + "[-]max:[00FF00]" + ef.effectMaxTarget + "[-]位:[00FF00]" + pos + "[-]\n";
        }
        for (int i = 0; i < ef.effects.Count; i++)
        {
            EquipBaseEffect baseEffect = ef.effects[i];
            if (baseEffect.type != (int)ETrapEffect.TE_Trap_Create)
            {
                LogicDllInterface.AddEquipmentEffect(eqid, baseEffect.type, (baseEffect.lifeRound <= 0 ? 1 : baseEffect.lifeRound), baseEffect.effect, 0, ef.effectSide, ef.effectMaxTarget, ef.effectRange, ef.pos.x, ef.pos.y,
                    baseEffect.param1, baseEffect.param2, baseEffect.param3, baseEffect.param4, baseEffect.param5, baseEffect.param6, baseEffect.param7, baseEffect.param8, 0, 0);
                switch ((ETrapEffect)baseEffect.type)
                {
                    case ETrapEffect.TE_Trap_Damage:
						equipinfo += "回:[00FF00]" + baseEffect.lifeRound + "[-]伤:[00FF00]" + baseEffect.effect
							+ "[-]范:[00FF00]" + ef.effectRange + "[-]\n";
						break;
                    case ETrapEffect.TE_Trap_Buff:
						equipinfo += "回:[00FF00]" + baseEffect.lifeRound + "[-]buff:[00FF00]" + baseEffect.effect
											 + "[-]范:[00FF00]" + ef.effectRange + "[-]Type:[00FF00]" +
							((EWarriorAttrImpact)(int)baseEffect.param1).ToString().Substring(5) + "[-]\n";
                        break;
                    case ETrapEffect.TE_Trap_Battle:
						equipinfo += "回:[00FF00]" + baseEffect.lifeRound + "[-]士:[00FF00]" + baseEffect.effect
							+ "[-]范:[00FF00]" + ef.effectRange + "[-]\n";
                        break;
                    case ETrapEffect.TE_Trap_Ability:
						equipinfo += "回:[00FF00]" + baseEffect.lifeRound + "[-]做:[00FF00]" + (baseEffect.effect > 0) 
							+ "[-]范:[00FF00]" + ef.effectRange + "[-]Type:[00FF00]" +
							((ESpecialAbility)(int)baseEffect.param1).ToString().Substring(5) + "[-]\n";
                        break;
                }
            }
            else
            {
                CreateTroop((ESide)ef.effectSide, (int)baseEffect.effect, ef.pos.x, ef.pos.y, (int)baseEffect.param2, (int)baseEffect.param3, (int)baseEffect.param4, baseEffect.param5, (int)baseEffect.param6, (int)baseEffect.param7, (int)baseEffect.param8, (int)baseEffect.param9);
                LogicDllInterface.RemoveEquipment(eqid);
                // The summon text replaces the text built so far for this piece.
                if (item != null)
					equipinfo = "[00FF00]" + item.strName + "[-]找:[00FF00]" + ((ESide)ef.effectSide).ToString().Substring(5) + "[-]士兵:[00FF00]" +
					((EMiliType)(int)baseEffect.param8).ToString().Substring(3) + "[-]\n位:[00FF00]" + ef.pos + "[-]范:[00FF00]" + baseEffect.param5 + "[-]\n";
				m_sEquipLog += equipinfo;
                return -1;
            }
        }
		
		m_sEquipLog += equipinfo;
        return eqid;
    }

    #region Equip Test
    private int equipidTest = 1;
	private int csvid = 1;
    /// <summary>
    /// Display info per library equipment ID, filled by AddEquip and cleared by
    /// ClearLocalBattleVars at the start of each fight.
    /// </summary>
    private Dictionary<int, EquipInfo> m_EquipsInfo = new Dictionary<int, EquipInfo>();
    /// <summary>
    /// Equipment debug text, reset at the start of each Fight and appended by AddEquipToDll.
    /// </summary>
    private string m_sEquipLog = string.Empty;

    /// <summary>
    /// Returns the live dictionary, which the next fight clears and refills.
    /// </summary>
    public Dictionary<int, EquipInfo> GetEquips()
    {
        return m_EquipsInfo;
    }

    /// <summary>
    /// Null for an ID not recorded, which includes summon-only pieces.
    /// </summary>
    public EquipInfo GetEquipInfo(int id)
    {
        if( m_EquipsInfo.ContainsKey( id ) )
        {
            return m_EquipsInfo[id];
        }
        return null;
    }
    #endregion
}
