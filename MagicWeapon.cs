/*
 * Represents one magic weapon instance: its IDs, enhance level and four per-slot arrays of
 * MW_ATTR_MAX entries for base attributes, ultra attributes, ultra experience and alpha flags.
 * Bounds-checked getters and setters guard the slots, name, quality and type come from config
 * tables via the IDs, and passive-skill queries pair slot attributes with levels computed by
 * SYSMagicWeapon.
 */
using System;

public class MagicWeapon
{
    /// <summary>
    /// Each instance sizes its slot arrays from MW_ATTR_MAX at creation, and validAttrIndex checks
    /// against its current value.
    /// </summary>
    public static int MW_ATTR_MAX = 3;
    public static int MW_MATERIAL_COUNT = 50;
    public static int MW_INVALID_ATTR_TYPE = 65535;

    public int Guid
    {
        get { return m_nGUID; }
    }

    public int CsvID
    {
        get { return m_nCsvID; }
        set { m_nCsvID = value; }
    }

    public int FormulaID
    {
        get { return m_nFormulaID; }
        set { m_nFormulaID = value; }
    }

    public MagicWeapon(int iGuid, int iCsvID, int iFormulaID)
    {
        m_nGUID = iGuid;
        m_nCsvID = iCsvID;
        m_nFormulaID = iFormulaID;
    }

    /// <summary>
    /// Builds a new instance from the same IDs and copies the base, ultra attribute and ultra
    /// experience arrays element by element, so the copy does not share those arrays.
    /// </summary>
    public MagicWeapon Clone()
    {
        MagicWeapon mw = new MagicWeapon(m_nGUID, m_nCsvID, m_nFormulaID);
        for (int i = 0; i < m_arrBaseAttrs.Length; i++) mw.m_arrBaseAttrs[i] = m_arrBaseAttrs[i];
        for (int i = 0; i < m_arrUltraAttrs.Length; i++) mw.m_arrUltraAttrs[i] = m_arrUltraAttrs[i];
        for (int i = 0; i < m_arrUltraExps.Length; i++) mw.m_arrUltraExps[i] = m_arrUltraExps[i];

        return mw;
    }

    bool validAttrIndex(int iIndex)
    {
        if (iIndex < 0 || iIndex >= MW_ATTR_MAX)
            return false;

        return true;
    }

    /// <summary>
    /// Counts filled slots from the front and stops at the first MW_INVALID_ATTR_TYPE; for example
    /// [12, 40, 65535] gives 2, and a value after that marker is never counted.
    /// </summary>
    public int GetPassiveSkillCount()
    {
        int iSkillCount = 0;
        for (int i = 0; i < m_arrUltraAttrs.Length; i++)
        {
            if (m_arrUltraAttrs[i] == MW_INVALID_ATTR_TYPE)
            {
                break;
            }

            iSkillCount++;
        }

        return iSkillCount;
    }

    public string GetPassiveSkillName()
    {
        int[] iLevels;
        // The levels are indexed by slot and paired with m_arrUltraAttrs by position below.
        Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(this, out iLevels);

        for (int i = 0; i < m_arrUltraAttrs.Length; i++)
        {
            // A zero attribute ends the scan with an empty name, so later slots are not examined.
            if (m_arrUltraAttrs[i] == 0)
            {
                return string.Empty;
            }

            CSVPassiveSkill.Item iSkillItem = Singleton<SYSMagicWeapon>.Instance().GetSkill(m_arrUltraAttrs[i], iLevels[i]);
            // The first slot whose skill lookup succeeds with a nonzero nPassive supplies the
            // name.
            if (iSkillItem != null && iSkillItem.nPassive != 0)
            {
                return iSkillItem.strName;
            }
        }

        return string.Empty;
    }

    public int GetBaseAttr(int iIndex)
    {
        if (validAttrIndex(iIndex)) return m_arrBaseAttrs[iIndex];

        return 0;
    }

    public void SetBaseAttr(int iIndex, int iValue)
    {
        if (validAttrIndex(iIndex)) m_arrBaseAttrs[iIndex] = iValue;
    }

    public int GetUltraAttr(int iIndex)
    {
        if (validAttrIndex(iIndex)) return m_arrUltraAttrs[iIndex];

        return MW_INVALID_ATTR_TYPE;
    }

    public int GetUltraExp(int iIndex)
    {
        if (validAttrIndex(iIndex)) return m_arrUltraExps[iIndex];

        return 0;
    }

    public void SetUltraAttr(int iIndex, int iAttrID)
    {
        if (validAttrIndex(iIndex)) m_arrUltraAttrs[iIndex] = iAttrID;
    }

    public void SetUltraExp(int iIndex, int iExp)
    {
        if (validAttrIndex(iIndex)) m_arrUltraExps[iIndex] = iExp;
    }

    public string GetName()
    {
        // A nonzero formula ID takes the name from the formula table only; the weapon table is
        // read only when it is zero, and null results if the chosen row is missing.
        if (m_nFormulaID != 0)
        {
            CSVMagicWeaponFormula.Item formulaItem = CSVMagicWeaponFormula.Instance().GetItem(m_nFormulaID);
            if (formulaItem != null)
                return formulaItem.strName;
        }
        else
        {
            CSVMagicWeapon.Item weaponItem = CSVMagicWeapon.Instance().GetItem(m_nCsvID);
            if (weaponItem != null)
                return weaponItem.strName;
        }

        return null;
    }

    public int GetAlphaFlag(int nIndex)
    {
        // Checks against a literal bound of 3; an out-of-range read gives 0 and an out-of-range
        // write is ignored.
        if (nIndex < 0 || nIndex >= 3)
        {
            return 0;
        }
        return m_arrAlphaFlag[nIndex];
    }

    public void SetAlaphaFlag(int nIndex, int nFlag)
    {
        if (nIndex < 0 || nIndex >= 3)
        {
            return;
        }

        m_arrAlphaFlag[nIndex] = nFlag;
    }


    /// <summary>
    /// Quality and type come from the m_nCsvID row even when a formula ID is set, and default to 0
    /// when that row is absent.
    /// </summary>
    public int GetQuality()
    {
        CSVMagicWeapon.Item weaponItem = CSVMagicWeapon.Instance().GetItem(m_nCsvID);
        if (null != weaponItem)
        {
            return weaponItem.nQuality;
        }

        return 0;

    }

    public int GetWeaponType()
    {
        CSVMagicWeapon.Item weaponItem = CSVMagicWeapon.Instance().GetItem(m_nCsvID);
        if (null != weaponItem)
        {
            return weaponItem.nType;
        }

        return 0;
    }

    public void SetEnhanceLev(int nlevel)
    {
        m_nEnhanceLev = nlevel;
    }

    public int GetEnhanceLev()
    {
        return m_nEnhanceLev;
    }


    int m_nGUID;            //全局唯一ID
    int m_nCsvID;           //配置表ID
    int m_nFormulaID;       //不为0表示打造的神器
    int m_nEnhanceLev;      //强化等级
    public int[] m_arrBaseAttrs = new int[MW_ATTR_MAX];
    public int[] m_arrUltraAttrs = new int[MW_ATTR_MAX];
    public int[] m_arrUltraExps = new int[MW_ATTR_MAX];
    public int[] m_arrAlphaFlag = new int[MW_ATTR_MAX];
}
