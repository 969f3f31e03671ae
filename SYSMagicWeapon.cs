/*
 * Keeps the client-side cache of the player's magic weapons and weapon materials, and computes
 * upgrade, level, cost and display values from the CSV tables. Init must run first: it registers
 * the server message handlers and loads the config row that the cost and exp calculations read.
 * Server messages (OnSyncWeapon, OnAddWeapon, OnUpgrade, OnDecompose, OnRecast, OnEnhance,
 * OnSmriti and the material handlers) change m_kWeaponMap or m_arrMaterials. After each change
 * they raise a PlayerData dirty flag so that views can refresh. Request methods such as Upgrade,
 * Recast, Enhance and OnReqSmritiWeapon only send a GameEvent; local state changes later, when the
 * matching SC_ reply arrives.
 */
using System;
using System.Collections.Generic;

public class SYSMagicWeapon : Singleton<SYSMagicWeapon>
{
    #region Data

    public const int MAX_SKILL_COUNT = 3;
    public const int MAX_Exclusive_COUNT = 6;
    /// <summary>
    /// Besides capping counts, this value bounds the level-table scans in the attribute level
    /// calculations and is the divisor in GetWeaponSmritiCost.
    /// </summary>
    public const int MAX_WEAPON_COUNT = 100;

    /// <summary>
    /// Row 1 of the magic weapon config table, loaded in Init. CalcVipUpgradeExp,
    /// CalcBaseExpByQuality, CalcQualityCostSoul and CalcUpgradeCostDiamond dereference it, so they
    /// need Init to have run.
    /// </summary>
    public CSVMagicWeaponConf.Item m_mwConfig = null;

    /// <summary>
    /// Never assigned, so it keeps the int default of 0.
    /// </summary>
    public static readonly int INVALID_GUID;

    /// <summary>
    /// Material amounts indexed by material type. Readers treat an out-of-range type as 0, and
    /// OnAddMaterial and OnSyncMaterial overwrite entries rather than adding to them.
    /// </summary>
    private int[] m_arrMaterials = new int[MagicWeapon.MW_MATERIAL_COUNT];
    /// <summary>
    /// Owned weapons keyed by their Guid. OnSyncWeapon replaces the whole map, OnAddWeapon adds to
    /// it, and OnUpgrade and OnDecompose remove entries.
    /// </summary>
    private Dictionary<int, MagicWeapon> m_kWeaponMap = new Dictionary<int, MagicWeapon>();

    #endregion //Data

    //Tool
    private sanguoprotocol.GameEvent parseResp(System.IO.MemoryStream kStream)
    {
        // The cast uses as, so a stream that does not deserialize to a GameEvent gives null rather
        // than an exception here.
        return NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.GameEvent)) as sanguoprotocol.GameEvent;
    }
    private sanguoprotocol.GameEvent generateEvent()
    {
        sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
        // The list is created here so callers can Add parameters directly; the order they add them
        // in is the wire layout the server reads.
        kEvent.intparam = new List<int>();
        return kEvent;
    }

    #region SYSMethod

    public void Init()
    {
        // Each SC_ protocol id is mapped to the On* handler that updates the cache.
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_ADD_MATERIAL, OnAddMaterial);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPONS_SYNC, OnSyncWeapon);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_ADD, OnAddWeapon);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_MATERIALS_SYNC, OnSyncMaterial);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_UPGRADE, OnUpgrade);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_DECOMPOSE, OnDecompose);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_RECAST, OnRecast);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_ENHANCE, OnEnhance);
        MessageDispatcher.Instance().RegeditMsgFunc((int)ProtocolType.SC_MWEAPON_SMRITI, OnSmriti);

        m_mwConfig = CSVMagicWeaponConf.Instance().GetItem(1);

        // Both dirty counters start at 0 and are only incremented by the handlers below.
        PlayerData.Instance().SetDataDirtyFlag(DataTypeIndex.DTI_MagicWeapon, 0);
        PlayerData.Instance().SetDataDirtyFlag(DataTypeIndex.DTI_MagicWeaponMaterial, 0);
    }

    #endregion //SYSMethod    

    #region Creator

    public static UIWeaponList GetUIWeaponList()
    {
        return ResourceMgr.SyncLoadResource("UI/UIWeaponListPrefab", true).GetComponent<UIWeaponList>();
    }

    public static UIMagicWeapon GetUIWeapon()
    {
        UIMagicWeapon weapon = ResourceMgr.SyncLoadResource("UI/UIWeaponItem_Prefab", true).GetComponent<UIMagicWeapon>();

        // A BoxCollider of fixed size is added to every instance this creates, so each call yields
        // a separately collidable item.
        var col = weapon.gameObject.AddComponent<UnityEngine.BoxCollider>();
        col.size = new UnityEngine.Vector3(450.0f, 110.0f, 1.0f);

        return weapon;
    }

    public static UIMagicWeapon GetUIWeaponIcon()
    {
        UIMagicWeapon weapon = ResourceMgr.SyncLoadResource("UI/UIWeaponIconPrefab", true).GetComponent<UIMagicWeapon>();
        return weapon;
    }

    #endregion //Creator

    #region Server

    public Dictionary<int, MagicWeapon> GetMagicWeaponList()
    {
        // Returns the live dictionary, not a copy, so changes callers make show up in the cache.
        return m_kWeaponMap;
    }

    public MagicWeapon GetMagicWeapon(int iGuiD)
    {
        MagicWeapon kWeapon;
        if (m_kWeaponMap.TryGetValue(iGuiD, out kWeapon))
        {
            return kWeapon;
        }
        return null;
    }

    /// <summary>
    /// Lists the formulas the weapon can move to next. They must share the weapon CSV's nType and
    /// nQuality. With no current formula, only level-1 formulas match; otherwise the level must be
    /// one higher with the same nSubType. For example, current formula level 2, subtype 3 matches
    /// level-3, subtype-3 rows. A null return means the weapon or its CSV row was not found, while
    /// an empty list means nothing matched.
    /// </summary>
    public List<CSVMagicWeaponFormula.Item> GetMatchFormulas(int iGuid)
    {
        MagicWeapon target = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(iGuid);
        if (target == null)
        {
            return null;
        }
        CSVMagicWeapon.Item cur = CSVMagicWeapon.Instance().GetItem(target.CsvID);
        if (cur == null)
        {
            return null;
        }
        List<CSVMagicWeaponFormula.Item> matchedFormulas = new List<CSVMagicWeaponFormula.Item>();
        foreach (CSVMagicWeaponFormula.Item item in CSVMagicWeaponFormula.Instance().m_kItems.Values)
        {
            // Formulas of another weapon type or quality are never candidates.
            if (item.nType != cur.nType || item.nQuality != cur.nQuality)
            {
                continue;
            }
            CSVMagicWeaponFormula.Item curFormula = CSVMagicWeaponFormula.Instance().GetItem(target.FormulaID);
            if ((curFormula == null && item.nLevel == 1) || (curFormula != null && item.nLevel == (curFormula.nLevel + 1) && item.nSubType == curFormula.nSubType))
            {
                matchedFormulas.Add(item);
            }
        } 
        return matchedFormulas;
    }

    /// <summary>
    /// Returns the first passive-skill row, in the table's enumeration order, whose type and level
    /// both match, or null.
    /// </summary>
    public CSVPassiveSkill.Item GetSkill(int iAttrType, int iAttrLev)
    {
        foreach (CSVPassiveSkill.Item data in CSVPassiveSkill.Instance().m_kItems.Values)
        {
            // Rows with an id above 900000 are skipped and never returned.
            if (data.id > 900000)
                continue;
            if (data.nType != iAttrType)
            {
                continue;
            }
            if (data.nLevel != iAttrLev)
            {
                continue;
            }
            return data;
        }    
        return null;
    }

    /// <summary>
    /// Returns the troop slot index that holds the weapon, or -1 when none does. For each slot it
    /// checks the active troops first. Unless changeRole is set, it then checks the same slot in
    /// every plan other than the one in use, before moving to the next slot. A hit in a non-active
    /// plan therefore returns that slot index.
    /// </summary>
    public int GetMagicWeaponPosition(int iWeaponID, bool changeRole = false)
    {
        sanguoprotocol.SCDataTroops kData = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops);
        for (int i = 0; i < kData.troops.Count; ++i)
        {
            sanguoprotocol.SCDataTroops.OneTroop troop = kData.troops[i];
            if (iWeaponID == troop.magicweaponguid)
            {
                return i;
            }
            if (changeRole)
            {
                continue;
            }

            // The using plan is skipped because its troops were already checked through the
            // DTI_Troops data above.
            foreach (int plan in Singleton<SYSBuduiSystem>.Instance().GetPlanTroops().Keys)
            {
                if (plan == Singleton<SYSBuduiSystem>.Instance().GetUsingPlan())
                {
                    continue;
                }

                troop = Singleton<SYSBuduiSystem>.Instance().GetPlanTroop(plan, i);
                if (troop != null && iWeaponID == troop.magicweaponguid)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    #region Local Calc Result

    public int CalcVipUpgradeExp(int exp, bool withDiamond = false)
    {
        if (!withDiamond)
        {
            return exp;
        }

        // The bonus is truncated toward zero by the int cast. For example, exp 100 with
        // fVip0Diamond2Exp 0.5 gives 100 + 50 = 150.
        return exp + (int)(exp * m_mwConfig.fVip0Diamond2Exp);
    }

    /// <summary>
    /// Groups exp by ultra attribute type. Each filled slot adds its own exp plus the base exp for
    /// the weapon's quality. Slots of the same type are merged. For example, types [A, A, invalid]
    /// with exps [10, 20] and a base exp of 5 give {A: 10+5 + 20+5 = 40}. Returns true only if at
    /// least one slot was filled; kOutExps stays null when the weapon or its CSV row is missing.
    /// </summary>
    public bool CalcWeaponTotalExp(MagicWeapon kWeapon, out Dictionary<int, int> kOutExps)
    {
        kOutExps = null;
        if (kWeapon == null)
        {
            return false;
        }
        CSVMagicWeapon.Item kCsv = CSVMagicWeapon.Instance().GetItem(kWeapon.CsvID);
        if (kCsv == null)
        {
            return false;
        }
        kOutExps = new Dictionary<int, int>();
        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
        {
            if (kWeapon.GetUltraAttr(i) == MagicWeapon.MW_INVALID_ATTR_TYPE)
            {
                // The first invalid attribute type ends the scan, so slots after it are ignored
                // even if they hold values.
                break;
            }
            int baseExp = kWeapon.GetUltraExp(i) + CalcBaseExpByQuality(kCsv.nQuality);
            if (kOutExps.ContainsKey(kWeapon.GetUltraAttr(i)))
            {
                kOutExps[kWeapon.GetUltraAttr(i)] += baseExp;
            }
            else
            {
                kOutExps.Add(kWeapon.GetUltraAttr(i), baseExp);
            }
        }
        return kOutExps.Count > 0;
    }

    /// <summary>
    /// Sums the per-type totals from the overload above. A weapon with no ultra attributes falls
    /// back to its quality's base exp alone, or 0 if its CSV row is missing.
    /// </summary>
    public int CalcWeaponTotalExp(MagicWeapon kWeapon)
    {
        Dictionary<int, int> kExps;
        if (CalcWeaponTotalExp(kWeapon, out kExps))
        {
            int sum = 0;
            foreach (int exp in kExps.Values)
            {
                sum += exp;
            }
            return sum;
        }
        CSVMagicWeapon.Item kCsv = CSVMagicWeapon.Instance().GetItem(kWeapon.CsvID);
        if (kCsv == null)
        {
            return 0;
        }
        return CalcBaseExpByQuality(kCsv.nQuality);
    }

    public int CalcBaseExpByQuality(int nQuality)
    {
        // Only qualities 1 to 5 that also fit the config array are read; the array is indexed by
        // the quality value itself, not quality minus one.
        if (nQuality >= 1 && nQuality <= 5 && nQuality <= CSVMagicWeaponConf.Max_nQualityExpIndex)
        {
            return this.m_mwConfig.nQualityExp[nQuality];
        }
        return 0;
    }

    public int CalcQualityCostSoul(int nQuality)
    {
        if (nQuality >= 1 && nQuality <= 5 && nQuality <= CSVMagicWeaponConf.Max_nQualityExpIndex)
        {
            return this.m_mwConfig.nQualityCostSoul[nQuality];
        }
        // An out-of-range quality returns 10000000 instead of a table value.
        return 10000000;
    }

    /// <summary>
    /// Total cost is the sum of each weapon's quality cost. Weapons whose CSV row is missing add
    /// nothing.
    /// </summary>
    public int CalcUpgradeCostSoul(List<MagicWeapon> rWeaponList)
    {
        int sum = 0;
        foreach (MagicWeapon weapon in rWeaponList)
        {
            CSVMagicWeapon.Item kCsv = CSVMagicWeapon.Instance().GetItem(weapon.CsvID);
            if (kCsv != null)
            {
                sum += CalcQualityCostSoul(kCsv.nQuality);
            }
        }
        return sum;
    }

    public int CalcUpgradeCostDiamond(EMagicWeaponUpgradeType type, int exp)
    {
        if (type == EMagicWeaponUpgradeType.NW_Upgrade_vip1)
        {
            // Only the vip1 upgrade type costs diamonds: exp times fUpgradeCostDiamond, truncated.
            // Every other type costs 0.
            return (int)(exp * m_mwConfig.fUpgradeCostDiamond);
        }
        return 0;
    }

    #endregion //Local Calc Result

    /// <summary>
    /// Finds the card in the formula's arrTargets, checking indices 0 through Max_arrTargetsIndex
    /// inclusive. It then returns the entries at that same index in the parallel arrBaseEnhance,
    /// arrPassiveIDs and arrPassiveLevs arrays. A formula id of 0, a missing row or a card not
    /// among the targets returns false with all outputs 0.
    /// </summary>
    public bool GetAddAttrsWithOutEnhance(int iCardCsvID, int iWeaponFormulaID, out float fBaseAttr, out int iAttrType, out int iAddLev)
    {
        fBaseAttr = 0;
        iAttrType = 0;
        iAddLev = 0;
        if (iWeaponFormulaID == 0)
        {
            return false;
        }
        CSVCard.Item card = CSVCard.Instance().GetItem(iCardCsvID);
        CSVMagicWeaponFormula.Item form = CSVMagicWeaponFormula.Instance().GetItem(iWeaponFormulaID);
        if (card == null || form == null)
        {
            return false;
        }
        int idx = -1;
        for (int i = 0; i <= CSVMagicWeaponFormula.Max_arrTargetsIndex; ++i)
        {
            if (form.arrTargets[i] == iCardCsvID)
            {
                idx = i;
                break;
            }
        }
        if (idx == -1)
        {
            return false;
        }
        fBaseAttr = form.arrBaseEnhance[idx];
        iAttrType = form.arrPassiveIDs[idx];
        iAddLev = form.arrPassiveLevs[idx];
        return true;
    }

    /// <summary>
    /// Reads one enhance value for a weapon type (0 to 5) and attribute type (1 to 4) at the given
    /// enhance level. The attribute type is shifted to a 0-based array index, so type 1 reads
    /// element 0. An unknown weapon type, an out-of-range attribute type or a missing level row
    /// returns 0.
    /// </summary>
    public int GetEnhanceSingleAttr(int iWeaponType, int eAttrType, int iEnhanceLev)
    {
        CSVMagicWeaponEnhance.Item kItem = CSVMagicWeaponEnhance.Instance().GetItem(iEnhanceLev);
        if (kItem == null)
        {
            return 0;
        }
        if (eAttrType < 1 || eAttrType > 4)
        {
            return 0;
        }
        int iResult = 0;
        switch (iWeaponType)
        {
            case 0://All
                iResult = kItem.arrCommon[eAttrType - 1];
                break;
            case 1://刀
                iResult = kItem.arrKnife[eAttrType - 1];
                break;
            case 2://剑
                iResult = kItem.arrSword[eAttrType - 1];
                break;
            case 3://枪
                iResult = kItem.arrSpear[eAttrType - 1];
                break;
            case 4://弓
                iResult = kItem.arrBow[eAttrType - 1];
                break;
            case 5://扇
                iResult = kItem.arrFdFan[eAttrType - 1];
                break;
        }
        return iResult;
    }

    public bool CanLevelUp(CSVMagicWeapon.Item weaponCsv, int attrType, int curExp)
    {
        int curLev, maxLev;
        CSVPassiveSkill.Item attrCsv;
        // Level up is possible only when the lookup succeeds and the level derived from curExp is
        // still below the cap.
        return GetAttrInfo(weaponCsv, attrType, curExp, out curLev, out maxLev, out attrCsv) && maxLev > curLev;
    }

    /// <summary>
    /// Works out an attribute's level from its accumulated exp. The level-1 skill row's nPassive
    /// chooses both the cap (nPassiveMaxLev or nAttrMaxLev) and the exp column used in the level
    /// table. Level rows are walked from 1 upward until a row is missing or needs more exp than
    /// curExp, and the result is clamped to the cap. For example, thresholds 0, 100 and 300 with
    /// curExp 150 give level 2.
    /// </summary>
    public bool GetAttrInfo(CSVMagicWeapon.Item weaponCsv, int attrType, int curExp, out int attrLev, out int attrMaxLev, out CSVPassiveSkill.Item attrCsv)
    {
        attrLev = 0;
        attrMaxLev = 0;
        attrCsv = null;
        if (weaponCsv == null)
        {
            return false;
        }
        if (attrType == MagicWeapon.MW_INVALID_ATTR_TYPE)
        {
            return false;
        }
        attrCsv = Singleton<SYSMagicWeapon>.Instance().GetSkill(attrType, 1);
        if (attrCsv == null)
        {
            return false;
        }
        attrMaxLev = attrCsv.nPassive != 0 ? weaponCsv.nPassiveMaxLev : weaponCsv.nAttrMaxLev;
        // Starts at 1, so even exp below the first row's threshold reports level 1, unlike
        // CalcWeaponAttrLev, which starts at 0.
        attrLev = 1;
        for (int i = 1; i < MAX_WEAPON_COUNT; ++i)
        {
            CSVMagicWeaponLevel.Item lev = CSVMagicWeaponLevel.Instance().GetItem(i);
            if (lev == null)
            {
                break;
            }
            int neededExp = attrCsv.nPassive != 0 ? lev.nPassiveSkillExp : lev.nAttrExp;
            if (curExp < neededExp)
            {
                break;
            }
            attrLev = i;
            if (i >= attrMaxLev)
            {
                attrLev = attrMaxLev;
                break;
            }
        }
        return true;
    }

    #region Weapon Functions

    /// <summary>
    /// Array version of the level calculation in GetAttrInfo, applied to every attribute slot. Each
    /// slot starts at 0 and keeps the last level row whose threshold its exp reaches, clamped to
    /// the cap. The scan of slots stops at the first invalid type or unknown skill, leaving later
    /// slots at 0. Both input arrays must have at least MW_ATTR_MAX entries.
    /// </summary>
    public bool CalcWeaponAttrLev(int iCsvID, int[] arrAttrTypes, int[] attrExps, out int[] lev)
    {
        lev = null;
        if (attrExps == null || arrAttrTypes == null)
        {
            return false;
        }

        CSVMagicWeapon.Item kCsv = CSVMagicWeapon.Instance().GetItem(iCsvID);
        if (kCsv == null)
        {
            return false;
        }

        lev = new int[MagicWeapon.MW_ATTR_MAX];
        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
        {
            int iUltraType = arrAttrTypes[i];
            lev[i] = 0;
            if (iUltraType == MagicWeapon.MW_INVALID_ATTR_TYPE)
            {
                break;
            }

            CSVPassiveSkill.Item kSkill = Singleton<SYSMagicWeapon>.Instance().GetSkill(iUltraType, 1);
            if (kSkill == null)
            {
                break;
            }

            int iMaxLev = kSkill.nPassive != 0 ? kCsv.nPassiveMaxLev : kCsv.nAttrMaxLev;
            if (kSkill.nPassive != 0)
            {
                iMaxLev = kCsv.nPassiveMaxLev;
            }

            for (int j = 1; j < MAX_WEAPON_COUNT; ++j)
            {
                CSVMagicWeaponLevel.Item kLevItem = CSVMagicWeaponLevel.Instance().GetItem(j);
                if (kLevItem == null)
                {
                    break;
                }

                int iExp = kSkill.nPassive != 0 ? kLevItem.nPassiveSkillExp : kLevItem.nAttrExp;
                if (attrExps[i] < iExp)
                {
                    break;
                }

                lev[i] = j;
                if (j >= iMaxLev)
                {
                    lev[i] = iMaxLev;
                    break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Uses the weapon's own ultra attribute and exp arrays. Returns false for a null weapon.
    /// </summary>
    public bool CalcWeaponAttrLev(MagicWeapon weapon, out int[] lev)
    {
        lev = null;
        if (weapon == null)
        {
            return false;
        }

        return CalcWeaponAttrLev(weapon.CsvID, weapon.m_arrUltraAttrs, weapon.m_arrUltraExps, out lev);
    }

    /// <summary>
    /// Previews adding addExp to one attribute. The attribute is placed alone in slot 0 of scratch
    /// arrays, and levels are computed before and after the exp is added. addLev is the difference.
    /// leftExp is the total exp minus the threshold of the new level, and nextLevExp is the
    /// threshold of the level after it. For example, thresholds 0, 100 and 300 with attrExp 50 and
    /// addExp 100 give addLev 1, leftExp 50 and nextLevExp 300. Returns false when the next level
    /// row or its skill row does not exist.
    /// </summary>
    public bool CalcWeaponAttrLev(MagicWeapon weapon, int attrType, int attrExp, int addExp, out int addLev, out int leftExp, out int nextLevExp)
    {
        addLev = 0;
        leftExp = 0;
        nextLevExp = 0;

        CSVMagicWeapon.Item weaponCsv = CSVMagicWeapon.Instance().GetItem(weapon.CsvID);
        if (weaponCsv == null)
        {
            // A missing weapon CSV row returns true with every output still 0.
            return true;
        }

        int[] attrTypes = new int[MagicWeapon.MW_ATTR_MAX];
        int[] attrExps = new int[MagicWeapon.MW_ATTR_MAX];
        attrTypes[0] = attrType;
        attrExps[0] = attrExp;

        int[] oldLev;
        if (CalcWeaponAttrLev(weapon.CsvID, attrTypes, attrExps, out oldLev))
        {
            attrExps[0] += addExp;

            int[] newLev;
            if (CalcWeaponAttrLev(weapon.CsvID, attrTypes, attrExps, out newLev))
            {
                CSVMagicWeaponLevel.Item oldLevCsv = CSVMagicWeaponLevel.Instance().GetItem(newLev[0]);//@IMPORTANT: 'Old Level' Is Discard For Passive
                // The next level and its skill row come from index 0 of newLev, the only
                // attribute held in the input arrays.
                CSVMagicWeaponLevel.Item nextLevCsv = CSVMagicWeaponLevel.Instance().GetItem(newLev[0] + 1);
                CSVPassiveSkill.Item skillCsv = Singleton<SYSMagicWeapon>.Instance().GetSkill(attrType, newLev[0] + 1);

                if (oldLevCsv != null && skillCsv != null && nextLevCsv != null)
                {
                    addLev = newLev[0] - oldLev[0];
                    // The skill row at the next level chooses between the passive and attribute
                    // exp columns for both leftExp and nextLevExp.
                    leftExp = addExp + attrExp - (skillCsv.nPassive != 0 ? oldLevCsv.nPassiveSkillExp : oldLevCsv.nAttrExp);
                    nextLevExp = skillCsv.nPassive != 0 ? nextLevCsv.nPassiveSkillExp : nextLevCsv.nAttrExp;
                    return true;
                }
            }
        }

        return false;
    }

    #endregion


    #endregion

    #region Net
    //--------------------- Net Msg -------------------//

    public bool EquipWeapon(int iTroopPos, int iWeaponID)
    {
        sanguoprotocol.GameEvent netEvent = generateEvent();
        netEvent.intparam.Add(iTroopPos);
        netEvent.intparam.Add(iWeaponID);

        // Sends the troop slot and then the weapon id. It returns true as soon as the request is
        // sent; the troop data changes only through later server messages.
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_TROOPS_MWEAPON_EUIP);
        return true;
    }

    public bool DequipWeapon(int iTroopPos)
    {
        // Uses the same protocol as EquipWeapon but sends only the slot, so the event carries one
        // int instead of two.
        sanguoprotocol.GameEvent netEvent = generateEvent();
        netEvent.intparam.Add(iTroopPos);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_TROOPS_MWEAPON_EUIP);
        return true;
    }

    public int GetMaterialValue(int iType)
    {
        if (iType >= 0 && iType < m_arrMaterials.Length)
        {
            return m_arrMaterials[iType];
        }
        return 0;
    }

    /// <summary>
    /// A weapon whose CSV nType is 0 fits any card. Otherwise its nType must appear in arrTypes. A
    /// null type array, an unknown weapon id or a missing CSV row returns false.
    /// </summary>
    public bool CanCardEquipWeapon(int[] arrTypes, int iWeaponID)
    {
        if(arrTypes == null)
        {
            return false;
        }
        MagicWeapon kWeapon;
        if (!m_kWeaponMap.TryGetValue(iWeaponID, out kWeapon))
        {
            return false;
        }
        CSVMagicWeapon.Item kItem = CSVMagicWeapon.Instance().GetItem(kWeapon.CsvID);
        if (kItem == null)
        {
            return false;
        }
        if(kItem.nType == 0)
        {
            return true;
        }
        for (int i = 0; i < arrTypes.Length; ++i)
        {
            if(kItem.nType == arrTypes[i])
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region On_Msg

    void OnAddMaterial(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        // At least three ints are required, but only index 0 (material type) and index 1 (the new
        // amount, stored as is) are read.
        if (ev.intparam.Count < 3)
        {
            return;
        }
        int iType = ev.intparam[0];
        int iMaterialValue = ev.intparam[1];
        if (iType >= 0 && iType < m_arrMaterials.Length)
        {
            m_arrMaterials[iType] = iMaterialValue;
        }

        // The dirty flag is raised even when the type index was out of range and nothing was
        // stored.
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeaponMaterial);
    }

    void OnAddWeapon(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.SCDataMagicWeapons kData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCDataMagicWeapons)) as sanguoprotocol.SCDataMagicWeapons;        
        // Adds to the existing map, unlike OnSyncWeapon, which clears it first.
        AddWeapon(kData);
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void OnSyncWeapon(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.SCDataMagicWeapons kData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCDataMagicWeapons)) as sanguoprotocol.SCDataMagicWeapons;
        // A full sync replaces the cache, so weapons absent from the message are dropped.
        m_kWeaponMap.Clear();
        AddWeapon(kData);
        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void AddWeapon(sanguoprotocol.SCDataMagicWeapons weapons)
    {
        if(weapons.weapons == null)
        {
            return;
        }

        for (int i = 0; i < weapons.weapons.Count; ++i)
        {
            sanguoprotocol.OneMagicWeapon oneWeapon = weapons.weapons[i];
            MagicWeapon newWeapon = ParseWeapon(oneWeapon);
            // A guid already in the map only triggers a warning before Dictionary.Add is called
            // with it.
            if (m_kWeaponMap.ContainsKey(newWeapon.Guid))
            {
                UnityEngine.Debug.LogWarning("magic weapon is in player's data guid: " + newWeapon.Guid);
            }
            m_kWeaponMap.Add(newWeapon.Guid, newWeapon);
        }
    }

    /// <summary>
    /// Builds a MagicWeapon from the protocol record. It copies the base attributes, ultra
    /// attributes and ultra exps position by position into the weapon's arrays, then applies the
    /// enhance level. Returns null for a null record.
    /// </summary>
    public MagicWeapon ParseWeapon(sanguoprotocol.OneMagicWeapon protocol)
    {
        if (protocol == null)
            return null;
        MagicWeapon weapon = new MagicWeapon(protocol.guid, protocol.csvID, protocol.formulaID);
        for (uint j = 0; j < protocol.baseAttrs.Count; ++j)
        {
            weapon.m_arrBaseAttrs[j] = protocol.baseAttrs[(int)j];
        }
        for (uint j = 0; j < protocol.ultraAttrs.Count; ++j)
        {
            weapon.m_arrUltraAttrs[j] = protocol.ultraAttrs[(int)j];
        }
        for (uint j = 0; j < protocol.ultraExps.Count; ++j)
        {
            weapon.m_arrUltraExps[j] = protocol.ultraExps[(int)j];
        }

        weapon.SetEnhanceLev(protocol.enhanceLev);
        return weapon;
    }

    public int GetCardEquipedWeapon(int iCardID)
    {
        // Only the first five troop slots are checked, and the first slot whose commander card
        // matches supplies its weapon guid. 0 means no slot matched.
        for (int i = 0; i < 5; ++i)
        {
            sanguoprotocol.SCDataTroops kTroops = PlayerData.Instance().GetDataObject<sanguoprotocol.SCDataTroops>(DataTypeIndex.DTI_Troops);
            int iTargetCardID = kTroops.troops[i].commandercardguid;
            if (iTargetCardID == iCardID)
            {
                return kTroops.troops[i].magicweaponguid;
            }
        }
        return 0;
    }

    void OnSyncMaterial(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.SCDataMagicWeapons kData = NetReciever.m_kSerializer.Deserialize(kStream, null, typeof(sanguoprotocol.SCDataMagicWeapons)) as sanguoprotocol.SCDataMagicWeapons;
        // Copies as many entries as both the message and the array allow; entries past the
        // message's list keep their old values.
        for (int i = 0; i < kData.materials.Count && i < MagicWeapon.MW_MATERIAL_COUNT; ++i)
        {
            m_arrMaterials[i] = kData.materials[i];
        }

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeaponMaterial);
    }

    void OnUpgrade(int iMsgType, System.IO.MemoryStream kStream)
    {        
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        // Layout, as built by Upgrade: intparam[0] is the upgrade type, [1] is the target guid and
        // [2..] are the consumed weapons. uintparam holds the new exp for each attribute slot.
        if (ev.intparam.Count < 3)
        {
            return;
        }
        if (ev.uintparam.Count < MagicWeapon.MW_ATTR_MAX)
        {
            return;
        }

        int iTargetWeaponID = ev.intparam[1];
        MagicWeapon target;
        if (!m_kWeaponMap.TryGetValue(iTargetWeaponID, out target))
        {
            return;
        }
        // Exps are overwritten with the server's values rather than added to, so the cache matches
        // the server after the upgrade.
        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
        {
            target.SetUltraExp(i, (int)ev.uintparam[i]);
        }
        // Consumed weapons are removed only once the target was found; if the target is unknown,
        // the method returned above and they stay cached.
        for (int i = 2; i < ev.intparam.Count; ++i)
        {
            m_kWeaponMap.Remove(ev.intparam[i]);
        }

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void OnDecompose(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        // Every int in the reply is a decomposed weapon guid; unknown guids are ignored by Remove.
        for (int i = 0; i < ev.intparam.Count; ++i)
        {
            m_kWeaponMap.Remove(ev.intparam[i]);
        }

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void OnRecast(int iMsgType, System.IO.MemoryStream kStream)
    {          
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        if (ev.intparam.Count < 3)
        {
            return;
        }
        int iGuid = ev.intparam[0];
        int iFormID = ev.intparam[1];
        int iCsvID = ev.intparam[2];//for single star weapon

        MagicWeapon target;
        if (!m_kWeaponMap.TryGetValue(iGuid, out target))
        {
            return;
        }
        target.FormulaID = iFormID;
        // A csv id of 0 keeps the weapon's current CsvID, so only the formula changes.
        if (iCsvID != 0)
        {
            target.CsvID = iCsvID;
        }

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void OnEnhance(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        if (ev.intparam.Count < 3)
        {
            return;
        }
        int iGuid = ev.intparam[0];
        int iTimes = ev.intparam[1];
        int iLev = ev.intparam[2];

        MagicWeapon target;
        if (!m_kWeaponMap.TryGetValue(iGuid, out target))
        {
            return;
        }
        // The new enhance level comes from intparam[2]; the value at index 1 is not applied.
        target.SetEnhanceLev(iLev);

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    void OnSmriti(int iMsgType, System.IO.MemoryStream kStream)
    {
        sanguoprotocol.GameEvent ev = parseResp(kStream);
        if (ev.intparam.Count < 4)
        {
            return;
        }
        int nLWeaponGuid = ev.intparam[0];
        int nRWeaponGuid = ev.intparam[1];
        // The left weapon's level is read from index 3 and the right weapon's from index 2.
        int nLWeaponLevel = ev.intparam[3];
        int nRWeaponLevel = ev.intparam[2];

        MagicWeapon target;
        if (!m_kWeaponMap.TryGetValue(nLWeaponGuid, out target))
        {
            return;
        }
        // The left weapon is updated before the right one is looked up. If the right guid is
        // unknown, the left change stays and no dirty flag is raised.
        target.SetEnhanceLev(nLWeaponLevel);

        MagicWeapon rightWeapon;
        if (!m_kWeaponMap.TryGetValue(nRWeaponGuid, out rightWeapon))
        {
            return;
        }
        rightWeapon.SetEnhanceLev(nRWeaponLevel);

        PlayerData.Instance().IncreaseDirtyFlag(DataTypeIndex.DTI_MagicWeapon);
    }

    #endregion //Net

    #region Weapon NetMsg

    public void Decompose(List<int> kDecList)
    {
        sanguoprotocol.GameEvent netEvent = generateEvent();
        // Every guid in the list becomes one int parameter, the same layout OnDecompose reads
        // back.
        netEvent.intparam.AddRange(kDecList);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_MWEAPON_DECOMPOSE);
    }

    public void Recast(int iTarWeaponID, int iFormulaID)
    {
        sanguoprotocol.GameEvent netEvent = generateEvent();
        netEvent.intparam.Add(iTarWeaponID);
        netEvent.intparam.Add(iFormulaID);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_MWEAPON_RECAST);
    }

    public void Upgrade(int iTarWeaponID, int iType, List<int> kFoodWeapons)
    {
        // A zero target or an empty food list sends nothing. The parameter order below is the
        // layout OnUpgrade reads.
        if (iTarWeaponID == 0 || kFoodWeapons.Count == 0)
        {
            return;
        }
        sanguoprotocol.GameEvent netEvent = generateEvent();
        netEvent.intparam.Add(iType);
        netEvent.intparam.Add(iTarWeaponID);
        netEvent.intparam.AddRange(kFoodWeapons);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_MWEAPON_UPGRADE);
    }

    public void Enhance(int iTarWeaponID)
    {
        if (iTarWeaponID == 0)
        {
            return;
        }
        sanguoprotocol.GameEvent netEvent = generateEvent();
        netEvent.intparam.Add(iTarWeaponID);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_MWEAPON_ENHANCE);
    }

    #endregion //Weapon NetMsg

    #region Common Function

    /// <summary>
    /// Returns an empty string when at least one passive skill is still below its cap, meaning exp
    /// can still be added. It returns UI_Weapon_Cannot_Upgrade when every skill is at its cap, and
    /// UI_Weapon_Error02 when any lookup fails.
    /// </summary>
    public string IsExpFull(int nGuid)
    {
        MagicWeapon kWeapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(nGuid);
        if(kWeapon == null)
        {
            return ConstString.UI_Weapon_Error02;
        }
        CSVMagicWeapon.Item kCsv = CSVMagicWeapon.Instance().GetItem(kWeapon.CsvID);
        if(kCsv == null)
        {
            return ConstString.UI_Weapon_Error02;
        }

        int[] levs;
        if (!Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(kWeapon, out levs))
        {
            return ConstString.UI_Weapon_Error02;
        }

        int iCurrentPassiveNumber = kWeapon.GetPassiveSkillCount();
        for (int i = 0; i < iCurrentPassiveNumber; ++i)
        {
            CSVPassiveSkill.Item kSkill = Singleton<SYSMagicWeapon>.Instance().GetSkill(kWeapon.GetUltraAttr(i), levs[i]);
            if (kSkill == null)
            {
                return ConstString.UI_Weapon_Error02;
            }
            // The cap comes from the skill row at the current level, so passive and plain
            // attributes use different maxima.
            int iMaxLev = kSkill.nPassive != 0 ? kCsv.nPassiveMaxLev : kCsv.nAttrMaxLev;
            int iCurLev = levs[i];
            if (iCurLev < iMaxLev)
            {
                return string.Empty;
            }
        }
        return ConstString.UI_Weapon_Cannot_Upgrade;
    }

    /// <summary>
    /// Types 0 to 5 have names; any other value returns an empty string.
    /// </summary>
    public string GetWeaponTypeName(int nType)
    {
        string strWeaponType = string.Empty;
        switch (nType)
        {
            case 0:
                strWeaponType = ConstString.All;
                break;
            case 1:
                strWeaponType = ConstString.WeaponType_1;
                break;
            case 2:
                strWeaponType = ConstString.WeaponType_2;
                break;
            case 3:
                strWeaponType = ConstString.WeaponType_3;
                break;
            case 4:
                strWeaponType = ConstString.WeaponType_4;
                break;
            case 5:
                strWeaponType = ConstString.WeaponType_5;
                break;
            default:
                break;
        }
        return strWeaponType;
    }

    /// <summary>
    /// Qualities 1 to 5 have names; any other value returns an empty string.
    /// </summary>
    public string GetWeaponQualityName(int nType)
    {
        string strWeaponQuality = string.Empty;
        switch (nType)
        {
            case 1:
                strWeaponQuality = ConstString.FilterQualityWhite;
                break;
            case 2:
                strWeaponQuality = ConstString.FilterQualityBlack;
                break;
            case 3:
                strWeaponQuality = ConstString.FilterQualitySliver;
                break;
            case 4:
                strWeaponQuality = ConstString.FilterQualityGold;
                break;
            case 5:
                strWeaponQuality = ConstString.CardBrowse_QualityDiamond;
                break;
            default:
                break;
        }
        return strWeaponQuality;
    }

    /// <summary>
    /// An unknown quality returns only the folder prefix, with no texture name.
    /// </summary>
    public string GetQualityIcon(int nQuality)
    {
        string strPath = "UI/Weapon/";
        switch(nQuality)
        {
            case 1:
                strPath += "WhiteFrame_Tex";
                break;
            case 2:
                strPath += "BlackFrame_Tex";
                break;
            case 3:
                strPath += "SilverFrame_Tex";
                break;
            case 4:
                strPath += "GoldenFrame_Tex";
                break;
            case 5:
                strPath += "DiamondFrame_Tex";
                break;
            default:
                break;
        }
        return strPath;
    }

    /// <summary>
    /// An unknown type falls back to the same All_Tex texture as type 0.
    /// </summary>
    public string GetTypeIcon(int nType)
    {
        string strPath = "UI/Weapon/";
        switch(nType)
        {
            case 0:
                strPath += "All_Tex";
                break;
            case 1:
                strPath += "Knife_Tex";
                break;
            case 2:
                strPath += "Sword_Tex";
                break;
            case 3:
                strPath += "Pike_Tex";
                break;
            case 4:
                strPath += "Bow_Tex";
                break;
            case 5:
                strPath += "Fan_Tex";
                break;
            default:
                strPath += "All_Tex";
                break;
        }
        return strPath;
    }

    /// <summary>
    /// Reads each base attribute's maximum from strBaseAttr. Entries are separated by '|' and each
    /// is either a single value or a range joined by '-'; for a range, the second number is taken.
    /// For example, "10-20|5|3-8" gives 20, 5 and 8. If there are too few entries or the row is
    /// missing, all outputs stay 0. int.Parse throws on non-numeric text.
    /// </summary>
    public void GetBaseAttrMax(int iWeaponCsvID, out int iWuliMax, out int iZhiliMax, out int iBingliMax)
    {
        iWuliMax = 0;
        iZhiliMax = 0;
        iBingliMax = 0;
        CSVMagicWeaponAttr.Item weaponAttrItem = CSVMagicWeaponAttr.Instance().GetItem(iWeaponCsvID);
        if (weaponAttrItem == null)
        {
            return;
        }
        string[] strBaseAttrs = weaponAttrItem.strBaseAttr.Split('|');
        if (strBaseAttrs.Length < MagicWeapon.MW_ATTR_MAX)
        {
            return;
        }
        int[] arrTemp = new int[3];
        for (int i = 0; i < MagicWeapon.MW_ATTR_MAX; ++i)
        {
            string[] attrValues = strBaseAttrs[i].Split('-');
            if (attrValues.Length == 1)
            {
                arrTemp[i] = int.Parse(attrValues[0]);
            }
            else if (attrValues.Length >= 2)
            {
                arrTemp[i] = int.Parse(attrValues[1]);
            }
        }
        iWuliMax = arrTemp[0];
        iZhiliMax = arrTemp[1];
        iBingliMax = arrTemp[2];
    }

    /// <summary>
    /// Builds three tooltip sections: name and type, the three base attributes, and one line per
    /// passive skill with its level. Text between [FFCC33] and [-] is the color tag pair used for
    /// labels. Returns null, dropping the sections already built, if the level calculation or any
    /// skill lookup fails.
    /// </summary>
    public List<string> GetWeaponTipDesc(MagicWeapon kweapon)
    {
        List<string> strWeaponTipList = new List<string>();

        //name and type
        string strWeaponTitle = "[FFCC33]" + string.Format(ConstString.UI_NameWithKuang, kweapon.GetName()) + "[-]   \n"
            + ConstString.UI_Weapon_Type + "  " + Singleton<SYSMagicWeapon>.Instance().GetWeaponTypeName(kweapon.GetWeaponType());
        strWeaponTipList.Add(strWeaponTitle);

        //attr
        string strAttr = string.Empty;
        strAttr += "[FFCC33]" + ConstString.Force + ": [-]" + kweapon.GetBaseAttr(0) + "\n";
        strAttr += "[FFCC33]" + ConstString.Intelligence + ": [-]" + kweapon.GetBaseAttr(1) + "\n";
        strAttr += "[FFCC33]" + ConstString.Strength + ": [-]" + kweapon.GetBaseAttr(2);
        strWeaponTipList.Add(strAttr);

        //Passive
        int[] arrPassiveLevs;
        if (!Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(kweapon, out arrPassiveLevs))
        {
            return null;
        }
        string strAttrPassive = string.Empty;
        for (int i = 0; i < kweapon.GetPassiveSkillCount(); ++i)
        {
            CSVPassiveSkill.Item kSkill = Singleton<SYSMagicWeapon>.Instance().GetSkill(kweapon.GetUltraAttr(i), arrPassiveLevs[i]);
            if (kSkill == null)
            {
                return null;
            }
            string strName = kSkill.strName;
            int iLv = arrPassiveLevs[i];
            strAttrPassive += "[FFCC33]" + strName + "  [-]" + "Lv. " + iLv + "\n";
        }
        strWeaponTipList.Add(strAttrPassive);
        return strWeaponTipList;
    }

    /// <summary>
    /// Swaps the two enhance levels when the left weapon's level is at least the right one's. For
    /// example, L=5 and R=3 give nLLevel 3 and nRLevel 5. When the left level is lower, both
    /// outputs are 0. The parameters are ordered right then left.
    /// </summary>
    public void MagicWeaponSmriti(MagicWeapon kWeaponR, MagicWeapon kWeaponL, out int nLLevel, out int nRLevel)
    {
        int nLWeaponLevel = kWeaponL.GetEnhanceLev();
        int nRWeaponLevel = kWeaponR.GetEnhanceLev();
        if (nLWeaponLevel < nRWeaponLevel)
        {
            nRLevel = 0;
            nLLevel = 0;
        }
        else
        {
            nLLevel = nRWeaponLevel;
            nRLevel = nLWeaponLevel;
        }
    }

    /// <summary>
    /// Splits the level's nWeaponNeedDiamond cost into whole scrolls of MAX_WEAPON_COUNT (100) each
    /// plus a diamond remainder, limited by the scrolls the player holds. For example, cost 250
    /// with 5 scrolls gives 2 scrolls and 50 diamonds. With 1 scroll it gives 1 scroll and 150
    /// diamonds. A missing level row yields 0 and 0.
    /// </summary>
    public void GetWeaponSmritiCost(int nLevel, out int nSmriti, out int nDiamond)
    {
        CSVSmriti.Item kItem = CSVSmriti.Instance().GetItem(nLevel);
        if(kItem == null)
        {
            nSmriti = 0;
            nDiamond = 0;
            return;
        }
        int iCost = kItem.nWeaponNeedDiamond;
        int nSmritiReel = SYSInfoSystem.Instance().GetSmritiReel();
        // If the held scrolls cover the whole cost, only the remainder below 100 is paid in
        // diamonds. Otherwise every scroll is used and the rest is diamonds.
        if(iCost <= nSmritiReel * SYSMagicWeapon.MAX_WEAPON_COUNT)
        {
            int iRemainder = iCost % SYSMagicWeapon.MAX_WEAPON_COUNT;
            if(iRemainder != 0)
            {
                nSmriti = iCost / SYSMagicWeapon.MAX_WEAPON_COUNT;
                nDiamond = iRemainder;
            }
            else
            {
                nSmriti = iCost / SYSMagicWeapon.MAX_WEAPON_COUNT;
                nDiamond = 0;
            }
        }
        else
        {
            nSmriti = nSmritiReel;
            nDiamond = iCost - nSmriti * SYSMagicWeapon.MAX_WEAPON_COUNT;
        }
    }

    public void OnReqSmritiWeapon(int nLWeaponGuid, int nRWeaponGuid)
    {
        sanguoprotocol.GameEvent netEvent = new sanguoprotocol.GameEvent();
        netEvent.intparam = new List<int>();
        // The left guid goes first and the right second, matching the indices OnSmriti reads back.
        netEvent.intparam.Add(nLWeaponGuid);
        netEvent.intparam.Add(nRWeaponGuid);
        Game.Instance().GetNetMsgSender().Send(netEvent, ProtocolType.CS_MWEAPON_SMRITI);

        // Screen input is disabled while waiting for the SC_MWEAPON_SMRITI reply; the two timing
        // values are passed as given.
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)ProtocolType.SC_MWEAPON_SMRITI, 0.1f, 5f);
    }

    #endregion

}
