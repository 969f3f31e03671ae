using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using sanguoprotocol;

/// <summary>
/// Keeps the player's troop line-up and equipment state on the client. Instance fields cache the
/// live troop data, the per-plan troop data and the equipment assets received from the server. Most
/// static helpers read DTI_Troops straight from PlayerData instead of these caches; IsWarrior and
/// GetOneTroop go through the instance and the static m_nQueryPlan.
/// </summary>
public class SYSBuduiSystem : Singleton<SYSBuduiSystem>
{
    /// <summary>
    /// Loop bound in SaveAndSend_TroopsBuzhenInfo and FindCommanderBtRetinue, which index troops[0]
    /// to troops[4] directly, so those two methods need the troops list to hold at least five
    /// entries.
    /// </summary>
    public const int ms_troopcount = 5;

    /// <summary>
    /// Last DTI_Troops dirty flag seen by Update. It starts at -1, so the first Update refreshes
    /// m_kTroopData unless PlayerData also reports -1.
    /// </summary>
    private int m_nTroopDirty = -1;
    /// <summary>
    /// Live troop data. Only Update assigns it, so it stays null until the first Update notices a
    /// flag change. GetTroop dereferences it without a null check.
    /// </summary>
    private SCDataTroops m_kTroopData;

    /// <summary>
    /// Version counter that Update and OnSCPlanTroop raise by one. Callers keep the value from
    /// GetDirty and compare it later to learn that troop or plan data changed. The first raise
    /// takes it from -1 to 0.
    /// </summary>
    private int m_nDirty = -1;
    /// <summary>
    /// Plan reported as in use by the last OnSCPlanTroop. GetTroopData returns the live
    /// m_kTroopData for this plan instead of the stored plan copy.
    /// </summary>
    private int m_nUsingPlan = -1;
    /// <summary>
    /// Troop data per plan index, filled by OnSCPlanTroop. A later message for the same index
    /// replaces the earlier entry.
    /// </summary>
    private Dictionary<int, SCDataTroops> m_kPlanTroopData = new Dictionary<int, SCDataTroops>();

    /// <summary>
    /// CSVZhanliLevel row ids at which nTroopLimit first rises, in table order.
    /// InitTroopLimitZhanli fills it and GetLimitZhanli reads it by position.
    /// </summary>
    private List<int> m_kListTroopLimitZhanli = new List<int>();

    public SYSBuduiSystem()
    {

    }

    /// <summary>
    /// Each distinct nType from CSVEquipmentLevelInfo, in the order first met.
    /// </summary>
    private List<int> m_kEquipmentBaseTypeList = new List<int>();
    /// <summary>
    /// Latest equipment asset from the server. OnRecEquipmentAsset replaces it as a whole each
    /// time.
    /// </summary>
    private EquipmentAsset m_kEquipmentAsset;
    /// <summary>
    /// Latest deploy asset from the server, replaced by OnRecEquipmentDeployAsset without raising
    /// any dirty flag.
    /// </summary>
    private EquipmentDeployAsset m_kEquipmentDeployAsset;
    /// <summary>
    /// Equipment ids flagged as new. SetNewEquipment keeps each id at most once.
    /// </summary>
    private List<int> m_kNewEquipmentList = new List<int>();
    public const int MaxEquipmentCountInBuZhen = 20;
    private List<Vector3[]> m_kTmpEquipmentPosList = new List<Vector3[]>();
    private Dictionary<int, Vector3[]> m_kEquipmentPosList = new Dictionary<int, Vector3[]>();

	/// <summary>
	/// Dirty-flag copy used only by updateOssLog. It is separate from m_nTroopDirty, so the two
	/// never affect each other.
	/// </summary>
	static int m_nBuduiDirtyflag = 0;
	
    /// <summary>
    /// Plan whose troops IsWarrior and GetOneTroop search, and through them the bonus methods.
    /// While it equals m_nUsingPlan (both -1 before any plan message), those lookups use the live
    /// troop data. Any other value uses that plan's stored copy, or finds nothing if the plan is
    /// absent. Being static, a value set here stays in force for every later call until it is set
    /// again.
    /// </summary>
    public static int m_nQueryPlan = -1;

    /// <summary>
    /// Builds both CSV-derived lists, then registers the four equipment message handlers. Call it
    /// once: a second call would append a second copy of every id to m_kListTroopLimitZhanli,
    /// because InitTroopLimitZhanli restarts its running limit at 0.
    /// </summary>
    public void Init()
    {
        InitTroopLimitZhanli();
        InitEquipmentBaseType();

		MessageDispatcher.Instance().RegeditMsgFunc((int)MessageID.MSG_EQUIPMENT_ASSET, OnRecEquipmentAsset);
		MessageDispatcher.Instance().RegeditMsgFunc((int)MessageID.MSG_EQUIPMENT_DEPLOY_ASSET, OnRecEquipmentDeployAsset);
		MessageDispatcher.Instance().RegeditMsgFunc((int)MessageID.MSG_EQUIPMENT_OPEN_RESULT, OnRecEquipmentOpenResult);
        MessageDispatcher.Instance().RegeditMsgFunc((int)MessageID.MSG_EQUIPMENT_UPGRADE, OnRecUpgradeEquipment);
    }

    /// <summary>
    /// Meant to be polled. It reloads the live troop reference and raises m_nDirty only when
    /// PlayerData's DTI_Troops flag differs from the one last seen, so an unchanged frame costs one
    /// comparison.
    /// </summary>
    public void Update()
    {
        if(m_nTroopDirty != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops))
        {
            m_nDirty++;

            m_nTroopDirty = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);

            m_kTroopData = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        }
    }

    public int GetDirty()
    {
        return m_nDirty;
    }

    public int GetUsingPlan()
    {
        return m_nUsingPlan;
    }

    /// <summary>
    /// Stores the plan data currently held under DTI_PlanBudui under its planindex and takes
    /// usingplan from it. When no plan data exists it returns before raising m_nDirty, so observers
    /// see no change.
    /// </summary>
    public void OnSCPlanTroop()
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_PlanBudui);
        if (data == null)
            return;

        m_nDirty++;

        m_nUsingPlan = data.usingplan;

        if (m_kPlanTroopData.ContainsKey(data.planindex))
        {
            m_kPlanTroopData[data.planindex] = data;
        }
        else
        {
            m_kPlanTroopData.Add(data.planindex, data);
        }
    }
    /// <summary>
    /// The upper bound comes from PlayerData.GetIndexLimitValue(0), not from troops.Count, so the
    /// troops list must be at least that long. m_kTroopData must already have been loaded by
    /// Update.
    /// </summary>
    public SCDataTroops.OneTroop GetTroop(int index)
    {
        if (index < 0 || index >= PlayerData.Instance().GetIndexLimitValue(0))
            return null;

        return m_kTroopData.troops[index];
    }

    /// <summary>
    /// Returns null when the plan has not been received or the index is out of range, using the
    /// same bound as GetTroop.
    /// </summary>
    public SCDataTroops.OneTroop GetPlanTroop(int plan, int index)
    {
        if (!m_kPlanTroopData.ContainsKey(plan) || index < 0 || index >= PlayerData.Instance().GetIndexLimitValue(0))
            return null;

        return m_kPlanTroopData[plan].troops[index];
    }

    /// <summary>
    /// Picks the troop data for a plan. With m_nUsingPlan = 1, plan 1 gives the live m_kTroopData
    /// even if the dictionary also holds plan 1. A stored plan 2 gives its stored copy, and an
    /// unknown plan 3 gives null.
    /// </summary>
    public SCDataTroops GetTroopData(int plan)
    {
        if (plan == m_nUsingPlan)
        {
            return m_kTroopData;
        }

        if (m_kPlanTroopData.ContainsKey(plan))
        {
            return m_kPlanTroopData[plan];
        }

        return null;
    }

    /// <summary>
    /// Returns the dictionary itself, so any change a caller makes alters this cache.
    /// </summary>
    public Dictionary<int, SCDataTroops> GetPlanTroops()
    {
        return m_kPlanTroopData;
    }

    /// <summary>
    /// Only moves m_nBuduiDirtyflag forward to PlayerData's current DTI_Troops flag. When the troop
    /// data is null the flag is left behind, so the next call checks again.
    /// </summary>
    public static void updateOssLog()
    {
		if (m_nBuduiDirtyflag != PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops))
		{
			SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

			if (data == null)
				return;

			m_nBuduiDirtyflag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_Troops);
		}
    }

    /// <summary>
    /// Fills arrPassiveSkills with the card's effective passive skills and returns false when the
    /// card or its CSV row is missing. Without a magic weapon the list holds the CSV's non-zero
    /// nPassiveSkill1 to nPassiveSkill3. With one, those skills merge with the weapon's ultra
    /// attributes and formula bonus. The list is then rebuilt from the merged type-to-level map. If
    /// the weapon id is set but the weapon is not found, it returns false with the base skills
    /// still in the list.
    /// </summary>
    public static bool GetCardAttrs(int iCardID, List<int> arrPassiveSkills)
    {                
        Card kCard = SYSCardSystem.Instance().FindOneCard(iCardID);
        arrPassiveSkills.Clear();
        if(kCard == null)
        {
            return false;
        }

        CSVCard.Item kCardItem = CSVCard.Instance().GetItem(kCard.GetCsvId());
        if(kCardItem == null)
        {
            return false;
        }
        // The weapon comes from the live DTI_Troops data, not from m_nQueryPlan. Only the first
        // troop commanded by this card is used.
        List<SCDataTroops.OneTroop> troops = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
        int weaponid = 0;
        for (int i = 0; i < troops.Count; ++i)
        {
            SCDataTroops.OneTroop troop = (SCDataTroops.OneTroop)troops[i];
            if (troop.commandercardguid == iCardID)
            {
                weaponid = troop.magicweaponguid;
                break;
            }
        }

        if(kCardItem.nPassiveSkill1 > 0)
        {
            arrPassiveSkills.Add(kCardItem.nPassiveSkill1);
        }

        if(kCardItem.nPassiveSkill2 > 0)
        {
            arrPassiveSkills.Add(kCardItem.nPassiveSkill2);
        }

        if (kCardItem.nPassiveSkill3 > 0)
        {
            arrPassiveSkills.Add(kCardItem.nPassiveSkill3);
        }

        if(weaponid != 0)
        {
            MagicWeapon weapon = SYSMagicWeapon.Instance().GetMagicWeapon(weaponid);
            if(weapon == null)
            {
                return false;
            }

            // Keyed by skill type, holding a level. If two base skills share a type, the later one
            // overwrites the earlier instead of keeping the higher level.
            Dictionary<int, int> arrSkills = new Dictionary<int, int>();
            for (int i = 0; i < arrPassiveSkills.Count; i++ )
            {
                CSVPassiveSkill.Item kSkillItem = CSVPassiveSkill.Instance().GetItem(arrPassiveSkills[i]);
                if (kSkillItem != null)
                {
                	arrSkills[kSkillItem.nType] = kSkillItem.nLevel;
                }
            }

            int[] arrAttrLevs;
            SYSMagicWeapon.Instance().CalcWeaponAttrLev(weapon, out arrAttrLevs);
            // Merges each valid weapon ultra attribute, keeping the higher level. With base type 7
            // at level 2 and the weapon giving type 7 at level 3, the entry becomes 3. A weapon
            // type 9 absent from the base is added at the weapon's level.
            for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
            {
                if (weapon.GetUltraAttr(i) != MagicWeapon.MW_INVALID_ATTR_TYPE)
                {
                    if(arrSkills.ContainsKey(weapon.GetUltraAttr(i)))
                    {
                        if (arrSkills[weapon.GetUltraAttr(i)] < arrAttrLevs[i])
                        {
                            arrSkills[weapon.GetUltraAttr(i)] = arrAttrLevs[i];
                        }
                    }
                    else
                    {
                        arrSkills.Add(weapon.GetUltraAttr(i), arrAttrLevs[i]);
                    }
                }
            }

            float fValue;
            int iAddType, iAddValue;
            // The formula bonus is added only to a type already in the map. Continuing the
            // example, iAddType 7 with iAddValue 1 lifts level 3 to 4, while a bonus for an absent
            // type is dropped.
            if ( SYSMagicWeapon.Instance().GetAddAttrsWithOutEnhance(kCard.GetCsvId(), weapon.FormulaID, out fValue, out iAddType, out iAddValue) &&
                iAddType >= 0 && arrSkills.ContainsKey(iAddType) )
            {
                arrSkills[iAddType] += iAddValue;
            }

            // Rebuilds the output from the merged map in dictionary enumeration order. Types whose
            // resolved skill is missing or not marked nPassive == 1 drop out.
            arrPassiveSkills.Clear();
            Dictionary<int, int>.KeyCollection kArrAllKeys = arrSkills.Keys;
            foreach (int i in kArrAllKeys)
            {
                CSVPassiveSkill.Item kSkillItem = SYSMagicWeapon.Instance().GetSkill((int)i, arrSkills[i]);
                if (kSkillItem != null && kSkillItem.nPassive == 1)
                {
                    arrPassiveSkills.Add(kSkillItem.id);
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Writes each of the five positions into the cached DTI_Troops entries before sending. Later
    /// reads of the troop data therefore already see the new layout. arrPos must hold at least five
    /// entries, and each entry's zhanfa is copied from the troop as it is now.
    /// </summary>
    public static void SaveAndSend_TroopsBuzhenInfo(Vector2[] arrPos)
	{
		CSTroopsBuzhenInfo cs = new CSTroopsBuzhenInfo();
		cs.prototype = (int)ProtocolType.CS_TROOPS_BUZHEN_INFO;
		cs.positions = new List<CSTroopsBuzhenInfo.vector2>();
		
		SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
		for (int i = 0; i < ms_troopcount; ++i)
		{
			data.troops[i].fx = arrPos[i].x;
			data.troops[i].fy = arrPos[i].y;	
			
			CSTroopsBuzhenInfo.vector2 v = new CSTroopsBuzhenInfo.vector2();
			v.fx = arrPos[i].x;
			v.fy = arrPos[i].y;
			v.zhanfa = data.troops[i].zhanfa;
			
			cs.positions.Add(v);
		}
		
		Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_TROOPS_BUZHEN_INFO);
	}
	
	/// <summary>
	/// Sends nothing when the slot already holds nNewRoleIndex, so a no-op change costs no network
	/// message and no wait screen.
	/// </summary>
	public static void SaveAndSend_TroopsRoleChanged(int nTroopsIndex, ETroopRoles eRole, int nNewRoleIndex)
    {
        if (!isTroopsRoleChanged(nTroopsIndex, eRole, nNewRoleIndex))
        {
            return;
        }
        saveAndSendTroopsRoleChanged(nTroopsIndex, eRole, nNewRoleIndex);
    }

    /// <summary>
    /// Scans the forward, counsellor, assistant and maid slots of the first five troops and reports
    /// the commander of the first troop holding the retinue guid. When nothing matches,
    /// nCommanderGuid is left at SYSCardSystem.INVALID_GUID and it returns false.
    /// </summary>
    public static bool FindCommanderBtRetinue(int nRetinueGuid, ref int nCommanderGuid)
    {
        nCommanderGuid = SYSCardSystem.INVALID_GUID;
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        for (int i = 0; i < ms_troopcount; ++i)
        {
            if (data.troops[i].xianfengcardguid == nRetinueGuid ||
                data.troops[i].junshicardguid == nRetinueGuid ||
                data.troops[i].fujiangcardguid == nRetinueGuid ||
                data.troops[i].shinvcardguid == nRetinueGuid)
            {
                nCommanderGuid = data.troops[i].commandercardguid;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Updates the matching slot in the cached troop data first, then sends the change, with the
    /// role sent as its integer enum value. It then asks SYSMsgWaitSystem to wait on
    /// MSG_TROOPS_ROLE_CHANGED_RESULT with 0.1 and 5.0. It is reached only through
    /// SaveAndSend_TroopsRoleChanged, after isTroopsRoleChanged has accepted the role.
    /// </summary>
    private static void saveAndSendTroopsRoleChanged(int nTroopsIndex, ETroopRoles eRole, int nNewRoleIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        if(eRole == ETroopRoles.TR_Chief)
        {
            data.troops[nTroopsIndex].commandercardguid = nNewRoleIndex;
        }
        else if(eRole == ETroopRoles.TR_Forward)
        {
            data.troops[nTroopsIndex].xianfengcardguid = nNewRoleIndex;
        }
        else if(eRole == ETroopRoles.TR_Counsellor)
        {
            data.troops[nTroopsIndex].junshicardguid = nNewRoleIndex;
        }
        else if(eRole == ETroopRoles.TR_Maid)
        {
            data.troops[nTroopsIndex].shinvcardguid = nNewRoleIndex;
        }
        else if(eRole == ETroopRoles.TR_Assistant)
        {
            data.troops[nTroopsIndex].fujiangcardguid = nNewRoleIndex;
        }
        CSTroopsRoleChanged cs = new CSTroopsRoleChanged();
        cs.prototype = (int)ProtocolType.CS_TROOPS_ROLE_CHANGED;
        cs.troopindex = nTroopsIndex;
        cs.roletype = (int)eRole;
        cs.newroleindex = nNewRoleIndex;
        Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_TROOPS_ROLE_CHANGED);

        SYSMsgWaitSystem.Instance().DisableScreenWaitForMsg(((int)MessageID.MSG_TROOPS_ROLE_CHANGED_RESULT), 0.1f, 5.0f);
    }

    /// <summary>
    /// True only for one of the five known roles whose slot differs from nNewRoleIndex. Any other
    /// role gives false, so SaveAndSend_TroopsRoleChanged sends nothing for it.
    /// </summary>
    private static bool isTroopsRoleChanged(int nTroopsIndex, ETroopRoles eRole, int nNewRoleIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        if (eRole == ETroopRoles.TR_Chief)
        {
            return data.troops[nTroopsIndex].commandercardguid != nNewRoleIndex;
        }
        else if (eRole == ETroopRoles.TR_Forward)
        {
            return data.troops[nTroopsIndex].xianfengcardguid != nNewRoleIndex;
        }
        else if (eRole == ETroopRoles.TR_Counsellor)
        {
            return data.troops[nTroopsIndex].junshicardguid != nNewRoleIndex;
        }
        else if (eRole == ETroopRoles.TR_Maid)
        {
            return data.troops[nTroopsIndex].shinvcardguid != nNewRoleIndex;
        }
        else if (eRole == ETroopRoles.TR_Assistant)
        {
            return data.troops[nTroopsIndex].fujiangcardguid != nNewRoleIndex;
        }

        return false;
    }

    /// <summary>
    /// Searches the troops of m_nQueryPlan, skipping null entries. It returns false when that plan
    /// has no data.
    /// </summary>
    public static bool IsWarrior(int nCommanderGuid)
    {
        SCDataTroops data = Singleton<SYSBuduiSystem>.Instance().GetTroopData(m_nQueryPlan);

        if (data == null)
            return false;

        for (int i = 0; i < data.troops.Count; ++i)
        {
            SCDataTroops.OneTroop temp = (SCDataTroops.OneTroop)data.troops[i];
            if (temp == null)
                continue;

            if (nCommanderGuid == temp.commandercardguid)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Gives 0 for an unknown card. Otherwise it returns the card system's ability plus the retinue
    /// and coop bonuses, which are added only when the card commands a troop in m_nQueryPlan. For
    /// example, base 100 plus retinue 20 plus coop 5 gives 125.
    /// </summary>
    public static int GetWarriorAbility(int nGuid, ECardAbility eAbility)
    {
        Card card = SYSCardSystem.Instance().FindOneCard(nGuid);
        if (card == null)
        {
            return 0;
        }

        int realAbility = 0;
        SYSCardSystem.Instance().GetCardAbility(nGuid, null, eAbility, out realAbility);

        int retinueNum = 0;
        int coopNum = 0;
        if (SYSBuduiSystem.IsWarrior(nGuid))
        {
            retinueNum = SYSBuduiSystem.RetinueBonus(nGuid, eAbility);
            coopNum = SYSBuduiSystem.CoopBonus(nGuid, eAbility);
        }
        int realTotalAbility = realAbility + retinueNum + coopNum;

        return realTotalAbility;
    }

    /// <summary>
    /// Ability maps to slot as follows: CA_Wuli reads the forward, CA_Zhili the counsellor and
    /// CA_Bingli the assistant. Any other ability gives 0, and the maid slot is never read.
    /// CA_Zhanli is twice the sum of the three recursive results, so retinue bonuses of 10, 6 and 4
    /// give (10+6+4)*2 = 40.
    /// </summary>
    public static int RetinueBonus(int nGuid, ECardAbility eCardAbility)
    {
        if (!SYSBuduiSystem.IsWarrior(nGuid))
            return 0;

        if (eCardAbility == ECardAbility.CA_Zhanli)
        {
            int totalForce = SYSBuduiSystem.RetinueBonus(nGuid, ECardAbility.CA_Wuli);
            int totalIntelligence = SYSBuduiSystem.RetinueBonus(nGuid, ECardAbility.CA_Zhili);
            int totalTroop = SYSBuduiSystem.RetinueBonus(nGuid, ECardAbility.CA_Bingli);

            return (totalForce + totalIntelligence + totalTroop) * 2;
        }

        SCDataTroops.OneTroop troop = SYSBuduiSystem.GetOneTroop(nGuid);
        if(troop == null)
        {
            return 0;
        }

        int retinueGuid = SYSCardSystem.INVALID_GUID;
	    if (eCardAbility == ECardAbility.CA_Wuli)
	    {
            retinueGuid = troop.xianfengcardguid;
	    }
	    else if (eCardAbility == ECardAbility.CA_Zhili)
	    {
            retinueGuid = troop.junshicardguid;
	    }
	    else if (eCardAbility == ECardAbility.CA_Bingli)
	    {
            retinueGuid = troop.fujiangcardguid;
	    }
	    
	    //是否存在随从
        if (retinueGuid == SYSCardSystem.INVALID_GUID)
	    {
            return 0;
	    }
	    
	    return SYSCardSystem.Instance().GetRetinueBonusByGuid(retinueGuid, eCardAbility);
    }

    /// <summary>
    /// Same slot mapping and the same doubling for CA_Zhanli as RetinueBonus. The difference is
    /// that both the commander and the retinue guid go to GetCoopBonusByGuid, which computes the
    /// value.
    /// </summary>
    public static int CoopBonus(int nGuid, ECardAbility eCardAbility)
    {
        if (!SYSBuduiSystem.IsWarrior(nGuid))
            return 0;

        if (eCardAbility == ECardAbility.CA_Zhanli)
        {
            int totalForce = SYSBuduiSystem.CoopBonus(nGuid, ECardAbility.CA_Wuli);
            int totalIntelligence = SYSBuduiSystem.CoopBonus(nGuid, ECardAbility.CA_Zhili);
            int totalTroop = SYSBuduiSystem.CoopBonus(nGuid, ECardAbility.CA_Bingli);

            return (totalForce + totalIntelligence + totalTroop) * 2;
        }

        SCDataTroops.OneTroop troop = SYSBuduiSystem.GetOneTroop(nGuid);
        int retinueGuid = SYSCardSystem.INVALID_GUID;
        if (eCardAbility == ECardAbility.CA_Wuli)
        {
            retinueGuid = troop.xianfengcardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Zhili)
        {
            retinueGuid = troop.junshicardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Bingli)
        {
            retinueGuid = troop.fujiangcardguid;
        }

        //是否存在随从
		if (retinueGuid == SYSCardSystem.INVALID_GUID)
		{
			return 0;
		}

		return SYSCardSystem.Instance().GetCoopBonusByGuid(nGuid, retinueGuid, eCardAbility);
    }

	/// <summary>
	/// nRealBonus is the matching retinue's ability, excluding the ExceptTroopAbilityBonusType
	/// bonuses, scaled by GetAdditionWithAdvLevel for that retinue. Ability 80 on a quality-3
	/// retinue at advanced level 1 gives 80 * 0.3 = 24, truncated to int. kTempCard, or a clone of
	/// the stored card, only has to be non-null. nCurrentAbility is not read.
	/// </summary>
	public static bool GetCardRetinueBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
	{
        nRealBonus = 0;

		Card temp = null;
        if (kTempCard != null)
        {
            temp = kTempCard;
        }
        else
        {
            Card find = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (find != null)
            {
                temp = find.Clone();
            }
        }

		if(temp == null)
		{
			return false;
		}
	
		//获得该卡的随从
		int nRetinueGuid = SYSCardSystem.INVALID_GUID;
		SCDataTroops.OneTroop troop = SYSBuduiSystem.GetOneTroop(nGuid);
        if (troop == null)
        {
            return false;
        }
        if (eCardAbility == ECardAbility.CA_Wuli)
        {
            nRetinueGuid = troop.xianfengcardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Zhili)
        {
            nRetinueGuid = troop.junshicardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Bingli)
        {
            nRetinueGuid = troop.fujiangcardguid;
        }

        //获得随从
        Card retinueCard = SYSCardSystem.Instance().FindOneCard(nRetinueGuid);
		if(retinueCard == null)
		{
            return false;
		}
		
		//获得随从的能力加成
		int nAbility = 0;
        //获得当无任何羁绊时的随从属性加成
        if (!SYSCardSystem.Instance().GetCardAbility(nRetinueGuid, null, eCardAbility, out nAbility, SYSCardSystem.ExceptTroopAbilityBonusType, 0))
		{
            return false;
		}

	    float count = GetAdditionWithAdvLevel( retinueCard.Quality(), retinueCard.GetAdvancedLevel());
	    nRealBonus = (int)(nAbility * count);
	    
        return true;
	}

	/// <summary>
	/// Accepts only abilities whose enum value lies from CA_Wuli to CA_Bingli. The bonus comes from
	/// the magic weapon of the troop commanded by nGuid. It adds the weapon's base attribute, the
	/// formula bonus for temp's CSV id and the enhance bonus for the weapon's type and enhance
	/// level. Base 30, formula fValue 12.7 and enhance 5 give 30 + 12 + 5 = 47.
	/// </summary>
	public static bool GetCardRetinueWeaponBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
    {
        nRealBonus = 0;

        if (eCardAbility < ECardAbility.CA_Wuli || eCardAbility > ECardAbility.CA_Bingli)
            return false;

        Card temp = null;
        if (kTempCard != null)
        {
            temp = kTempCard;
        }
        else
        {
            Card find = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (find != null)
            {
                temp = find.Clone();
            }
        }

        if (temp == null)
        {
            return false;
        }

        //获得该卡兵器id
        SCDataTroops.OneTroop troop = SYSBuduiSystem.GetOneTroop(nGuid);
        if (troop == null)
        {
            return false;
        }
        int weaponid = troop.magicweaponguid;
        if (weaponid == 0)
        {
            return false;
        }
        MagicWeapon weapon = SYSMagicWeapon.Instance().GetMagicWeapon(weaponid);
        if (weapon == null)
        {
            return false;
        }

        // The weapon's base attribute index is the ability's enum value minus one. Changing the
        // order of ECardAbility therefore changes which attribute is read.
        nRealBonus = weapon.GetBaseAttr((int)eCardAbility - 1);
        float fValue;
        int iAddType, iAddValue;
        if (SYSMagicWeapon.Instance().GetAddAttrsWithOutEnhance(temp.GetCsvId(), weapon.FormulaID, out fValue, out iAddType, out iAddValue))
        {
            // The float formula value is truncated on its own before being added, so 12.7 adds 12.
            nRealBonus += (int)fValue;
        }

        nRealBonus += SYSMagicWeapon.Instance().GetEnhanceSingleAttr(weapon.GetWeaponType(), (int)eCardAbility, weapon.GetEnhanceLev());
        return true;
    }

	/// <summary>
	/// Like GetCardRetinueBonus, but the retinue's ability is computed with the bonus-type list
	/// built below. That list goes in the argument position where GetCardRetinueBonus passes
	/// ExceptTroopAbilityBonusType. The result is then scaled twice, by the retinue's advancement
	/// factor and by CoopBonusPercent for this commander and retinue pair.
	/// </summary>
	public static bool GetCardRetinueCoopBonus(int nGuid, Card kTempCard, ECardAbility eCardAbility, int nCurrentAbility, out int nRealBonus)
	{
        nRealBonus = 0;

		Card temp = null;
        if (kTempCard != null)
        {
            temp = kTempCard;
        }
        else
        {
            Card find = SYSCardSystem.Instance().FindOneCard(nGuid);
            if (find != null)
            {
                temp = find.Clone();
            }
        }

		if(temp == null)
		{
			return false;
		}

		//获得该卡的随从
		int nRetinueGuid = SYSCardSystem.INVALID_GUID;
        SCDataTroops.OneTroop troop = SYSBuduiSystem.GetOneTroop(nGuid);
        if (troop == null)
        {
            return false;
        }

        if (eCardAbility == ECardAbility.CA_Wuli)
        {
            nRetinueGuid = troop.xianfengcardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Zhili)
        {
            nRetinueGuid = troop.junshicardguid;
        }
        else if (eCardAbility == ECardAbility.CA_Bingli)
        {
            nRetinueGuid = troop.fujiangcardguid;
		}

		//获得随从
		Card retinueCard = SYSCardSystem.Instance().FindOneCard(nRetinueGuid);
		if(retinueCard == null)
		{
            return false;
		}

		//获得随从的能力加成
		int nAbility = 0;

        //获得当无任何羁绊时的随从属性加成
		List<ECardBonusType> buffList = new List<ECardBonusType>();
		buffList.Add(ECardBonusType.CBT_Level);
		buffList.Add(ECardBonusType.CBT_Advanced);
		buffList.Add(ECardBonusType.CBT_Stone);
		buffList.Add(ECardBonusType.CBT_Tech);
        buffList.Add(ECardBonusType.CBT_MagicWeapon);

        Dictionary<ECardBonusType, int> coopCards = null;
        if (!SYSCardSystem.Instance().GetCardAbility(nRetinueGuid, null, eCardAbility, out nAbility, buffList, ref coopCards, 0))
		{
            return false;
		}

        float count = GetAdditionWithAdvLevel(retinueCard.Quality(), retinueCard.GetAdvancedLevel());
        float count1 = SYSCardSystem.Instance().CoopBonusPercent(nGuid, nRetinueGuid);
        // Truncated once after both factors. Ability 80, factor 0.5 and coop percent 0.1 give 4.
        nRealBonus = (int)(nAbility * count * count1);

		return true;
	}

    /// <summary>
    /// First troop in m_nQueryPlan's data commanded by this guid, or null. The bonus methods above
    /// find their troop through it, so they follow whichever plan m_nQueryPlan names.
    /// </summary>
    public static SCDataTroops.OneTroop GetOneTroop(int nCommanderGuid)
    {
        SCDataTroops data = Singleton<SYSBuduiSystem>.Instance().GetTroopData(m_nQueryPlan);

        if (data == null)
        {
            return null;
        }
        
        for (int i = 0; i < data.troops.Count; ++i)
        {
            SCDataTroops.OneTroop temp = (SCDataTroops.OneTroop)data.troops[i];
            if (temp == null)
                continue;

            if (nCommanderGuid == temp.commandercardguid)
            {
                return temp;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts troops in the live DTI_Troops data whose commander slot is not
    /// SanguoDef.INVALID_CARD_GUID.
    /// </summary>
    public static int GetWarriorCountInTroop()
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

        int nCount = 0;
        for(int i = 0; i < data.troops.Count; ++i)
        {
            if(data.troops[i].commandercardguid != SanguoDef.INVALID_CARD_GUID)
            {
                nCount += 1;
            }
        }

        return nCount;
    }
    /// <summary>
    /// nIndex must be a valid position in the live troops list, because no bounds check is made
    /// here.
    /// </summary>
    public static bool HasValidWarriorInPosition(int nIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

        if (data.troops[nIndex].commandercardguid != SanguoDef.INVALID_CARD_GUID)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Needs a commander in that slot that the card system can find, because Name() is called on
    /// the result directly.
    /// </summary>
    public static string GetTroopName_UTF_8(int nTroopIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

        Card find = SYSCardSystem.Instance().FindOneCard(data.troops[nTroopIndex].commandercardguid);
        return find.Name();
    }

    /// <summary>
    /// nTroopIndex must be in range and its entry non-null. A troop counts as present when its
    /// commander slot is not SanguoDef.INVALID_CARD_GUID.
    /// </summary>
    public static bool HasTroop(int nTroopIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        SCDataTroops.OneTroop temp = (SCDataTroops.OneTroop)data.troops[nTroopIndex];
        if (temp.commandercardguid == SanguoDef.INVALID_CARD_GUID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Falls back to MT_GongBing when the entry is null or its commander card is not found. A
    /// caller therefore cannot tell an empty slot from a real archer-type troop by this value
    /// alone.
    /// </summary>
    public static EMiliType GetTroopMilitype(int nTroopIndex)
    {
        SCDataTroops data = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        SCDataTroops.OneTroop kTroop = (SCDataTroops.OneTroop)data.troops[nTroopIndex];

        EMiliType eType = EMiliType.MT_GongBing;

        if (kTroop != null)
        {
            Card kCard = SYSCardSystem.Instance().FindOneCard(kTroop.commandercardguid);
            if (kCard != null)
            {
                eType = kCard.Militype();
            }
        }
        return eType;
    }

    /// <summary>
    /// Returns 0 for an index outside the live troops list. Otherwise it returns whatever guid the
    /// slot holds, including its empty value.
    /// </summary>
    public static int GetChiefGUID(int nTroop)
    {
        if (nTroop < 0 || nTroop >= PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops.Count)
        {
            return 0;
        }

        SCDataTroops.OneTroop troop = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroop];
        return troop.commandercardguid;
    }

    /// <summary>
    /// The troop at nTroop must have a commander the card system can find.
    /// </summary>
    public static int GetChiefCardQuality(int nTroop)
    {
        SCDataTroops.OneTroop troop = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops[nTroop];
        Card chief = SYSCardSystem.Instance().FindOneCard(troop.commandercardguid);
        return chief.Quality();
    }

    /// <summary>
    /// 获得一张卡加成系数：
    /// 紫卡及以上，加成系数为50%。
    /// 蓝卡和绿卡，加成系数为20%；
    /// 精炼1级，加成系数为30%；
    /// 精炼2级，加成系数为40%；
    /// 精炼3级，加成系数为50%；
    /// </summary>
    public static float GetAdditionPercent(int nCardIndex)
    {
        Card card = SYSCardSystem.Instance().FindOneCard(nCardIndex);
        if (card == null)
        {
            return 0.0f;
        }
        return GetAdditionWithAdvLevel(card.Quality(), card.GetAdvancedLevel());
    }

    /// <summary>
    /// Quality 4 or higher always gives 0.5. Lower qualities go by refine level 0 to 3, giving 0.2,
    /// 0.3, 0.4 or 0.5; any other refine level gives 0.
    /// </summary>
    public static float GetAdditionWithAdvLevel(int nQuality, int nAdvLevel)
    {
        if (nQuality >= 4)
        {
            return 0.5f;
        }
        else
        {
            if (nAdvLevel == 0)
            {
                return 0.2f;

            }
            else if (nAdvLevel == 1)
            {
                return 0.3f;

            }
            else if (nAdvLevel == 2)
            {
                return 0.4f;
            }
            else if (nAdvLevel == 3)
            {
                return 0.5f;
            }
        }

        return 0.0f;
    }

    /// <summary>
    /// 获得一张侍女的道具加成：
    /// 白卡10.
	/// 绿卡20，
	/// 蓝卡30，
	/// 紫卡50
    /// </summary>
    /// <param name="nShinvIndex">指定卡</param>
    public static float GetShinvMoralAddition(int nShinvIndex)
    {
        Card shinv = SYSCardSystem.Instance().FindOneCard(nShinvIndex);
        int quality = shinv.Quality();
        if (quality == 1)
        {
            return 10;

        }
        else if (quality == 2)
        {
            return 20;

        }
        else if (quality == 3)
        {
            return 30;
        }
        else if (quality == 4)
        {
            return 50;
        }
        return 0;
    }

    /// <summary>
    /// Forward contribution: the card's CA_Wuli ability times its addition factor. Wuli 120 at
    /// factor 0.3 gives 36.
    /// </summary>
    public static float GetXianfengAddition(int nXianfengIndex)
    {
        int nRealAbility = 0;
        SYSCardSystem.Instance().GetCardAbility(nXianfengIndex, null, ECardAbility.CA_Wuli, out nRealAbility);
        float nAbility = nRealAbility;
        float count = GetAdditionPercent(nXianfengIndex);
        return nAbility * count;
    }

    /// <summary>
    /// Counsellor contribution: CA_Zhili ability times the same addition factor used for the
    /// forward.
    /// </summary>
    public static float GetJunshiAddition(int nJunshi)
    {
        int nRealAbility = 0;
        SYSCardSystem.Instance().GetCardAbility(nJunshi, null, ECardAbility.CA_Zhili, out nRealAbility);
        float nAbility = nRealAbility;
        float count = GetAdditionPercent(nJunshi);
        return nAbility * count;
    }

    /// <summary>
    /// Assistant contribution: CA_Bingli ability times the addition factor.
    /// </summary>
    public static float GetFujiangAddition(int nFujiangIndex)
    {
        int nRealAbility = 0;
        SYSCardSystem.Instance().GetCardAbility(nFujiangIndex, null, ECardAbility.CA_Bingli, out nRealAbility);
        float nAbility = nRealAbility;
        float count = GetAdditionPercent(nFujiangIndex);
        return nAbility * count;
    }

    /// <summary>
    /// Moral addition plus a third of the card's level, using float division. A quality-2 maid at
    /// level 30 gives 20 + 10 = 30, and at level 10 gives 20 + 3.33.
    /// </summary>
    public static float GetShinvAddition(int nShinvIndex)
    {
        Card shinv = SYSCardSystem.Instance().FindOneCard(nShinvIndex);
        int nLevel = shinv.GetLevel();
        float fMoral = GetShinvMoralAddition(nShinvIndex);
        return fMoral + nLevel / 3f;
    }

    /// <summary>
    /// Adds each retinue contribution to the warrior's matching base ability. A slot equal to
    /// SanguoDef.INVALID_CARD_GUID contributes 0. Wuli 100 with a forward adding 36 gives
    /// fForceToral 136. nShinvIndex does not enter any total, and the result is always true.
    /// </summary>
    public static bool GetWarriorTotalInBudui(int nWarriorIndex, int nXianfengIndex, int nFujiangIndex, int nJunshiIndex, int nShinvIndex,
	                                           out float fForceToral, out float fIntelligenceTotal, out float fTroopsTotal)
    {
        fForceToral = 0;
        fIntelligenceTotal = 0;
        fTroopsTotal = 0;

        float fXianfeng = 0.0f;
        if (nXianfengIndex != SanguoDef.INVALID_CARD_GUID)
        {
            fXianfeng = SYSBuduiSystem.GetXianfengAddition(nXianfengIndex);
        }

        float fJunshi = 0.0f;
        if (nJunshiIndex != SanguoDef.INVALID_CARD_GUID)
        {
            fJunshi = SYSBuduiSystem.GetJunshiAddition(nJunshiIndex);
        }

        float fFujiang = 0.0f;
        if (nFujiangIndex != SanguoDef.INVALID_CARD_GUID)
        {
            fFujiang = SYSBuduiSystem.GetFujiangAddition(nFujiangIndex);
        }

        int nWuli = 0;
        int nZhili = 0;
        int nBingli = 0;
        SYSCardSystem.Instance().GetCardAbility(nWarriorIndex, null, ECardAbility.CA_Wuli, out nWuli);
        SYSCardSystem.Instance().GetCardAbility(nWarriorIndex, null, ECardAbility.CA_Zhili, out nZhili);
        SYSCardSystem.Instance().GetCardAbility(nWarriorIndex, null, ECardAbility.CA_Bingli, out nBingli);

        float fWuli = nWuli;
        float fZhili = nZhili;
        float fBingli = nBingli;

        //加成总结
        fForceToral = fWuli + fXianfeng;
        fIntelligenceTotal = fZhili + fJunshi;
        fTroopsTotal = fBingli + fFujiang;
        return true;
    }

    /// <summary>
    /// Sums CA_Zhanli over live troops whose commander guid is positive. A commander whose ability
    /// lookup fails adds nothing.
    /// </summary>
    public static int GetTotalBattleWarriorZhanli()
    {
        int nTotal = 0;
        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
        for (int i = 0; i < troop_list.Count; ++i)
        {
            SCDataTroops.OneTroop troop = troop_list[i];
            if (troop == null || troop.commandercardguid <= 0)
                continue;

            int nZhanli = 0;
            if (SYSCardSystem.Instance().GetCardAbility(troop.commandercardguid, null, ECardAbility.CA_Zhanli, out nZhanli))
            {
                nTotal += nZhanli;
            }
        }
        return nTotal;
    }

    /// <summary>
    /// Returns -1 when no commander has a positive zhanli. The comparison is strict, so on a tie
    /// the earlier troop keeps the lead.
    /// </summary>
    public static int GetMaxZhanliGuiIDInTroops()
    {
        int nGuid = -1;
        int nMaxZhanli = 0;
        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
        for (int i = 0; i < troop_list.Count; ++i)
        {
            SCDataTroops.OneTroop troop = troop_list[i];
            if (troop == null || troop.commandercardguid <= 0)
                continue;

            int nZhanli = 0;
            Dictionary<ECardBonusType, int> bonusDetail = new Dictionary<ECardBonusType, int>();
            if (SYSCardSystem.Instance().GetCardAbility(troop.commandercardguid, null, ECardAbility.CA_Zhanli, out nZhanli, null, ref bonusDetail, 0) && nZhanli > nMaxZhanli)
            {
                nMaxZhanli = nZhanli;
                nGuid = troop.commandercardguid;
            }
        }
        return nGuid;
    }

    /// <summary>
    /// nPath is an out argument, so GetPath always overwrites the initial 1. The result depends
    /// only on nZhanfa; nMiliType is not read.
    /// </summary>
    public static int GetPathID(int nMiliType, int nZhanfa)
    {
        int nPath = 1;

        CSVZhanfa.Instance().GetPath(nZhanfa, out nPath);
        return nPath;
    }

    /// <summary>
    /// Cleared first, so a false return leaves an empty list. Filled retinue slots are added in the
    /// order forward, assistant, counsellor, maid.
    /// </summary>
    public static bool GetRetinueList(int nTroopIndex, ref List<int> rGuidList)
    {
        rGuidList.Clear();

        if (!SYSBuduiSystem.HasTroop(nTroopIndex))
        {
            return false;
        }

        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;

        SCDataTroops.OneTroop troop = (SCDataTroops.OneTroop)troop_list[nTroopIndex];

        if (troop.xianfengcardguid != SYSCardSystem.INVALID_GUID)
        {
            rGuidList.Add(troop.xianfengcardguid);
        }
        if (troop.fujiangcardguid != SYSCardSystem.INVALID_GUID)
        {
            rGuidList.Add(troop.fujiangcardguid);
        }
        if (troop.junshicardguid != SYSCardSystem.INVALID_GUID)
        {
            rGuidList.Add(troop.junshicardguid);
        }
        if (troop.shinvcardguid != SYSCardSystem.INVALID_GUID)
        {
            rGuidList.Add(troop.shinvcardguid);
        }

        return true;
    }

    /// <summary>
    /// The open count follows the commander's level: 15 opens 1, 25 opens 2, 35 opens 3 and 45 or
    /// more opens 4. A level-30 commander gets 2. The commander card must exist, since its level is
    /// read without a null check.
    /// </summary>
    public static bool GetRetinueOpenCount(int nTroopIndex, ref int nCount)
    {
        nCount = 0;

        if (!SYSBuduiSystem.HasTroop(nTroopIndex))
        {
            return false;
        }

        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
        SCDataTroops.OneTroop troop = (SCDataTroops.OneTroop)troop_list[nTroopIndex];

        int commandGuid = troop.commandercardguid;
        Card card = SYSCardSystem.Instance().FindOneCard(commandGuid);

        if (card.GetLevel() >= 45)
        {
            nCount = 4;
        }
        else if (card.GetLevel() >= 35)
        {
            nCount = 3;
        }
        else if (card.GetLevel() >= 25)
        {
            nCount = 2;
        }
        else if (card.GetLevel() >= 15)
        {
            nCount = 1;
        }
        else
        {
            nCount = 0;
        }

        return true;
    }

    /// <summary>
    /// One priority per live troop, with 0 where the commander guid is 0. The list is padded with
    /// zeros to five entries, but it is not cut when there are more troops.
    /// </summary>
    public static List<int> GetTroopPriority()
    {
        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;       
        List<int> kList = new List<int>();

        for (int i = 0; i < troop_list.Count; ++i )
        {
            if (troop_list[i].commandercardguid != 0)
            {
                kList.Add(troop_list[i].SkillPriority);
            }
            else
            {
                kList.Add(0);
            }
        }
        for (int i = troop_list.Count; i < 5; ++i)
        {
            kList.Add(0);
        }
        return kList;
    }

    /// <summary>
    /// Copies kList into the cached SkillPriority of the first kList.Count troops, so kList must
    /// not be longer than the troops list. It then sends the values padded with zeros to five, with
    /// the battle type as the only uint parameter.
    /// </summary>
    public static void SaveAndSendSkillConfig(EBattleType type, List<int> kList)
    {
        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
	 	for (int j = 0; j < kList.Count; ++j)
	 	{
	 		SCDataTroops.OneTroop troop = (SCDataTroops.OneTroop)troop_list[j];
	 		troop.SkillPriority = kList[j];
        }

	 	GameEvent cs = new GameEvent();
	 	cs.eventtype = (int)ProtocolType.CS_SKILL_CONFIG;
	 	cs.intparam = new List<int>();
	 	for (int j = 0; j < kList.Count; ++j)
		{
			cs.intparam.Add(kList[j]);
		}
	 	for (int j = kList.Count; j < 5; ++j)
		{
			cs.intparam.Add(0);
		}
	 	
	 	cs.uintparam = new List<uint>();
		cs.uintparam.Add((uint)type);
	 	Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_SKILL_CONFIG);
    }

    /// <summary>
    /// True when the weapon's formula yields a positive value for the commander's CSV id. Every
    /// missing link, such as no weapon, no card or a zero FormulaID, returns false.
    /// </summary>
    public static bool EquipMatchedWeapon(int iPosition)
    {
        List<SCDataTroops.OneTroop> troop_list = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops).troops;
        if (troop_list == null)
        {
            return false;
        }

        if (iPosition < 0 || iPosition >= troop_list.Count)
        {
            return false;
        }

        SCDataTroops.OneTroop troop = (SCDataTroops.OneTroop)troop_list[iPosition];
        if (troop == null || troop.magicweaponguid == 0)
        {
            return false;
        }

        Card card = SYSCardSystem.Instance().FindOneCard(troop.commandercardguid);
        if (card == null)
        {
            return false;
        }

        MagicWeapon weapon = SYSMagicWeapon.Instance().GetMagicWeapon(troop.magicweaponguid);
        if (weapon == null || weapon.FormulaID == 0)
        {
            return false;
        }

        float fValue;
        int iAddType, iAddValue;
        SYSMagicWeapon.Instance().GetAddAttrsWithOutEnhance(card.GetCsvId(), weapon.FormulaID, out fValue, out iAddType, out iAddValue);

        return fValue > 0.0f;
    }

    /// <summary>
    /// Only sends the request. m_nUsingPlan changes later, when OnSCPlanTroop reads plan data from
    /// PlayerData.
    /// </summary>
    public void OnReqChangePlan(int nIndex)
    {
        GameEvent cs = new GameEvent();
        cs.intparam = new List<int>();
        cs.intparam.Add(nIndex);

        Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_PLAN_TROOPS);
    }

    /// <summary>
    /// Walks CSVZhanliLevel in dictionary enumeration order and keeps a row only when its
    /// nTroopLimit is above every limit kept so far. Limits 1, 1, 2, 2, 3 keep the first rows
    /// reaching 1, 2 and 3, so position n holds the row for the n-th rise.
    /// </summary>
    private void InitTroopLimitZhanli()
    {
        int nLastLimit = 0;
        foreach (var item in CSVZhanliLevel.Instance().m_kItems)
        {
            CSVZhanliLevel.Item kItem = item.Value;
            if (kItem.nTroopLimit > nLastLimit)
            {
                m_kListTroopLimitZhanli.Add(kItem.id);
                nLastLimit = kItem.nTroopLimit;
            }
        }
    }

    /// <summary>
    /// Gives -1 when nIndex is past the end. nIndex must not be negative.
    /// </summary>
    public int GetLimitZhanli(int nIndex)
    {
        if (m_kListTroopLimitZhanli == null || nIndex >= m_kListTroopLimitZhanli.Count)
        {
            return -1;
        }

        return m_kListTroopLimitZhanli[nIndex];
    }

    /// <summary>
    /// Sends the deploy asset object itself as the save message. A null argument sends nothing.
    /// </summary>
    public static void SaveWarItemPos(EquipmentDeployAsset data)
    {
        if (data == null)
        {
            return;
        }

        Game.Instance().GetNetMsgSender().Send(data, ProtocolType.CS_Save_Equipment_Info);
    }

    /// <summary>
    /// Picks the last row in enumeration order whose nZhanliLimit is strictly below nMaxZhanli and
    /// returns its three equipment limits. With limits 0, 1000 and 5000 and nMaxZhanli 3000, the
    /// 1000 row is chosen. nMaxZhanli 0 matches nothing and returns null, not an empty list.
    /// </summary>
    public List<int> GetLimitCountList(int nMaxZhanli)
    {
        List<int> kList = new List<int>();

        CSVZhanliLevel.Item pkTargetItem = null;
        foreach (var item in CSVZhanliLevel.Instance().m_kItems)
        {
            CSVZhanliLevel.Item kItem = item.Value;
            if (nMaxZhanli > kItem.nZhanliLimit)
            {
                pkTargetItem = kItem;
            }
        }

        if (pkTargetItem == null)
        {
            return null;
        }

        kList.Add(pkTargetItem.nEquipmentLimit1);
        kList.Add(pkTargetItem.nEquipmentLimit2);
        kList.Add(pkTargetItem.nEquipmentLimit3);

        return kList;
    }

    public EquipmentAsset GetEquipmentAsset()
    {
        return m_kEquipmentAsset;
    }

    /// <summary>
    /// Rounds an id down to its tens by integer division: 237 gives 230. A negative id truncates
    /// toward zero, so -15 gives -10.
    /// </summary>
    public int GetBaseTypeById(int nId)
    {
        return nId / 10 * 10;
    }
    
    /// <summary>
    /// Replaces the whole asset. A missing AssetData list becomes an empty list, so
    /// CheckHasEquipment can iterate it. The DTI_EquipmentAsset flag is then raised so code polling
    /// that flag notices the change.
    /// </summary>
    private void OnRecEquipmentAsset(int iMsgType, MemoryStream kStream)
    {
		m_kEquipmentAsset = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(EquipmentAsset)) as EquipmentAsset;
        if (m_kEquipmentAsset.AssetData == null)
        {
            m_kEquipmentAsset.AssetData = new List<EquipmentAssetData>();
        }
		PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_EquipmentAsset);        
    }

    /// <summary>
    /// The wait screen is tied to MSG_EQUIPMENT_ASSET, not to the open-result message, so it ends
    /// when the refreshed asset arrives.
    /// </summary>
    public void OnReqOpenEquipment(int nTargetId)
    {
        GameEvent cs = new GameEvent();
        cs.intparam = new List<int>();
        cs.intparam.Add(nTargetId);
        Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_Equipment_Level_Up);

        SYSMsgWaitSystem.Instance().DisableScreenWaitForMsg(((int)MessageID.MSG_EQUIPMENT_ASSET), 0.1f, 5.0f);
    }

    /// <summary>
    /// Needs at least two ints and reads the result from the second. Only a success result raises
    /// DTI_EquipmentOpenResult; any other result is dropped without notice.
    /// </summary>
    private void OnRecEquipmentOpenResult(int iMsgType, MemoryStream kStream)
    {
		GameEvent data = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(GameEvent)) as GameEvent;
        if (data == null || data.intparam == null || data.intparam.Count < 2)
        {
            return;
        }

        int nResult = data.intparam[1];
        if (nResult == (int)SpecialTypeValue.STV_ResultSuccess)
        {
            PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_EquipmentOpenResult);            
        }
    }

    /// <summary>
    /// Sends the equipment id followed by the attribute index. No wait screen is shown, unlike
    /// OnReqOpenEquipment.
    /// </summary>
    public void OnReqUpgradeEquipment(int nId, int nIndex)
    {
        GameEvent cs = new GameEvent();
        cs.intparam = new List<int>();
        cs.intparam.Add(nId);
        cs.intparam.Add(nIndex);
        Game.Instance().GetNetMsgSender().Send(cs, ProtocolType.CS_Equipment_Attribute_Level_Up);
    }

    /// <summary>
    /// Same layout as the open result: the result is in the second int, and only success raises
    /// DTI_EquipmentUpgradeResult.
    /// </summary>
    private void OnRecUpgradeEquipment(int iMsgType, MemoryStream kStream)
    {
        GameEvent data = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(GameEvent)) as GameEvent;
        if (data == null || data.intparam == null || data.intparam.Count < 2)
        {
            return;
        }

        int nResult = data.intparam[1];
        if (nResult == (int)SpecialTypeValue.STV_ResultSuccess)
        {
            PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_EquipmentUpgradeResult);
        }   
    }

    /// <summary>
    /// Unlike the equipment asset handler, this raises no dirty flag, so readers have to fetch
    /// GetEquipmentDeployAsset themselves.
    /// </summary>
    private void OnRecEquipmentDeployAsset(int iMsgType, MemoryStream kStream)
    {
		m_kEquipmentDeployAsset = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(EquipmentDeployAsset)) as EquipmentDeployAsset;
    }

    public EquipmentDeployAsset GetEquipmentDeployAsset()
    {
        return m_kEquipmentDeployAsset;
    }

    private void InitEquipmentBaseType()
    {
        foreach (var item in CSVEquipmentLevelInfo.Instance().m_kItems)
        {
            CSVEquipmentLevelInfo.Item kItem = item.Value;
            if (!m_kEquipmentBaseTypeList.Contains(kItem.nType))
            {
                m_kEquipmentBaseTypeList.Add(kItem.nType);
            }
        }
    }

    public List<int> GetEquipmentBaseType()
    {
        return m_kEquipmentBaseTypeList;
    }
    
    /// <summary>
    /// Maps an attribute id to a texture name. Several ids share a texture, and any id not listed
    /// gives an empty string.
    /// </summary>
    public string GetEquipmentAttrTexName(int nId)
    {
        string strName = string.Empty;
        switch (nId)
        {
            case 1:
                strName = "icon_fanwei_tex";
                break;
            case 2:
                strName = "icon_fanwei_tex";
                break;
            case 100:
                strName = "icon_jimoushanghai_tex";
                break;
            case 101:
                strName = "icon_jimoushanghai_tex";
                break;
            case 102:
                strName = "icon_shijian_tex";
                break;
            case 200:
                strName = "icon_jimoushanghai_tex";
                break;
            case 201:
                strName = "icon_shijian_tex";
                break;
            case 202:
                strName = "icon_jimoushanghai_tex";
                break;
            case 203:
                strName = "icon_shijian_tex";
                break;
            case 204:
                strName = "icon_jimoushengming_tex";
                break;
            case 205:
                strName = "icon_shijian_tex";
                break;
            case 206:
                strName = "icon_jimoushengming_tex";
                break;
            case 207:
                strName = "icon_shijian_tex";
                break;
            case 208:
                strName = "icon_sudu_tex";
                break;
            case 209:
                strName = "icon_shijian_tex";
                break;
            case 300:
                strName = "icon_shijian_tex";
                break;
            case 301:
                strName = "icon_shijian_tex";
                break;
            case 302:
                strName = "icon_shijian_tex";
                break;
            case 303:
                strName = "icon_shijian_tex";
                break;
            case 400:
                strName = "icon_shiqi_tex";
                break;
            case 500:
                strName = "icon_jimoushanghai_tex";
                break;
            case 501:
                strName = "icon_jimoushanghai_tex";
                break;
            case 502:
                strName = "icon_jimoushengming_tex";
                break;
            case 503:
                strName = "icon_fanwei_tex";
                break;
            case 504:
                strName = "icon_sudu_tex";
                break;
            case 505:
                strName = "icon_shiqi_tex";
                break;
            case 506:
                strName = "icon_shiqi_tex";
                break;
        }

        return strName;
    }

    /// <summary>
    /// Any id not listed gives the literal text "null", not an empty string as the texture lookup
    /// does.
    /// </summary>
    public string GetEquipmentAttrName(int nId)
    {
        string strName = "null";
        switch (nId)
        {
            case 1:
                strName = ConstString.UI_EquipmentAtt01;
                break;
            case 2:
                strName = ConstString.UI_EquipmentAtt02;
                break;
            case 100:
                strName = ConstString.UI_EquipmentAtt03;
                break;
            case 101:
                strName = ConstString.UI_EquipmentAtt04;
                break;
            case 102:
                strName = ConstString.UI_EquipmentAtt05;
                break;
            case 200:
                strName = ConstString.UI_EquipmentAtt06;
                break;
            case 201:
                strName = ConstString.UI_EquipmentAtt07;
                break;
            case 202:
                strName = ConstString.UI_EquipmentAtt08;
                break;
            case 203:
                strName = ConstString.UI_EquipmentAtt09;
                break;
            case 204:
                strName = ConstString.UI_EquipmentAtt10;
                break;
            case 205:
                strName = ConstString.UI_EquipmentAtt11;
                break;
            case 206:
                strName = ConstString.UI_EquipmentAtt12;
                break;
            case 207:
                strName = ConstString.UI_EquipmentAtt13;
                break;
            case 208:
                strName = ConstString.UI_EquipmentAtt14;
                break;
            case 209:
                strName = ConstString.UI_EquipmentAtt15;
                break;
            case 300:
                strName = ConstString.UI_EquipmentAtt16;
                break;
            case 301:
                strName = ConstString.UI_EquipmentAtt17;
                break;
            case 302:
                strName = ConstString.UI_EquipmentAtt18;
                break;
            case 303:
                strName = ConstString.UI_EquipmentAtt19;
                break;
            case 400:
                strName = ConstString.UI_EquipmentAtt20;
                break;
            case 500:
                strName = ConstString.UI_EquipmentAtt21;
                break;
            case 501:
                strName = ConstString.UI_EquipmentAtt22;
                break;
            case 502:
                strName = ConstString.UI_EquipmentAtt23;
                break;
            case 503:
                strName = ConstString.UI_EquipmentAtt24;
                break;
            case 504:
                strName = ConstString.UI_EquipmentAtt25;
                break;
            case 505:
                strName = ConstString.UI_EquipmentAtt26;
                break;
            case 506:
                strName = ConstString.UI_EquipmentAtt27;
                break;
        }
        return strName;
    }

    /// <summary>
    /// The loop does not stop at a match, so the last matching row in enumeration order wins. nType
    /// 0 selects strTypeName and any other value selects strSubTypeName. No match gives an empty
    /// string.
    /// </summary>
    public string GetEquipmentName(int nBaseType, int nSubType,int nType = 0)
    {
        string strName = string.Empty;

        foreach (var item in CSVEquipmentLevelInfo.Instance().m_kItems)
        {
            CSVEquipmentLevelInfo.Item kItem = item.Value;
            if (kItem.nType == nBaseType && kItem.nSubType == nSubType)
            {
                //0:主装备1:子装备
                if (nType == 0)
                {
                    strName = kItem.strTypeName;
                }
                else
                {
                    strName = kItem.strSubTypeName;
                }
            }
        }

        return strName;
    }

    /// <summary>
    /// Adding an id already present, or removing one not present, does nothing, so the list never
    /// holds duplicates.
    /// </summary>
    public void SetNewEquipment(int nId, bool flag)
    {
        if (flag)
        {
            if (m_kNewEquipmentList.Contains(nId))
            {
                return;
            }
            m_kNewEquipmentList.Add(nId);
        }
        else
        {
            if (!m_kNewEquipmentList.Contains(nId))
            {
                return;
            }
            m_kNewEquipmentList.Remove(nId);
        }
    }

    public List<int> GetNewEquipment()
    {
        return m_kNewEquipmentList;
    }

    /// <summary>
    /// Linear search returning the first entry with that type id. It returns null when nothing
    /// matches or no asset has arrived yet.
    /// </summary>
    public EquipmentAssetData CheckHasEquipment(int nEquipmentID)
    {
        if (m_kEquipmentAsset == null || m_kEquipmentAsset.AssetData == null)
        {
            return null;
        }

        for (int i = 0; i < m_kEquipmentAsset.AssetData.Count; ++i)
        {
            if (m_kEquipmentAsset.AssetData[i].EquipmentTypeID == nEquipmentID)
            {
                return m_kEquipmentAsset.AssetData[i];
            }
        }
        return null;
    }

    /// <summary>
    /// For each of the first three attributes, splits strAttrParam1, 2 or 3 on '|'. It picks the
    /// part at the position in kAttList, divides it by 1000 and puts the text in that argument
    /// slot. With "100|200|300|400" and kAttList[0] = 2, slot 0 becomes "0.3". Entries past the
    /// third, or with fewer than four parts, leave their slot null, which string.Format prints as
    /// empty text.
    /// </summary>
    public string GetEquipmentAttDesc(int nId, List<int> kAttList)
    {
        string strDesc = string.Empty;
        CSVEquipment.Item pkTargetItem = CSVEquipment.Instance().GetItem(nId);

        if (pkTargetItem == null)
        {
            return strDesc;
        }

        string[] kArray = new string[kAttList.Count];
        for (int i = 0; i < kAttList.Count; ++i )
        {
            string strValue = string.Empty;
            if (i == 0)
            {
                strValue = pkTargetItem.strAttrParam1;
            }
            else if (i == 1)
            {
                strValue = pkTargetItem.strAttrParam2;
            }
            else if (i == 2)
            {
                strValue = pkTargetItem.strAttrParam3;
            }

            string[] kValue = strValue.Split('|');
            if (kValue.Length < 4)
            {
                continue;
            }
            float fValue = (float)Convert.ToSingle(kValue[kAttList[i]]) / 1000.0f;
            kArray.SetValue(fValue.ToString(), i);
        }
        strDesc = string.Format(pkTargetItem.strTotalDes, kArray);
        
        return strDesc;
    }
}
