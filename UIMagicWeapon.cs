/*
 * Shows one magic weapon in a draggable list slot. The SetWeapon overloads, SetWeaponCsvID and
 * RefreshData, which reads the base class's Data, each store a weapon and a table id and then call
 * refreshUI, which redraws the whole slot from those two fields. refreshUI chooses an upgrade
 * effect from the enhance level and switches between the empty and filled views on the table id.
 * It then loads quality, icon, type and star visuals from table rows, marks whether a chief wears
 * the weapon, and builds the power text and the three ultra-attribute labels. SetFormula can
 * replace the icon and quality background with a formula's.
 */
using UnityEngine;


public class UIMagicWeapon : UIDragBaseItem
{
    /// <summary>
    /// Payload that RefreshData expects in Data: mg becomes m_kMagicWeapon and csvid becomes
    /// m_iCsvID.
    /// </summary>
    public class UIMagicWeapnonData
    {
        public MagicWeapon mg;
        public int csvid;
    }
    /// <summary>
    /// Sizes m_kStar and bounds the star loop in refreshUI, so five star objects must be assigned.
    /// </summary>
    private const int Max_Quality_Count = 5;
    public UILabel m_kZhanli;
    public UITexture m_kIcon;
    public UITexture m_kQualityBG;
    public UILabel m_kName;
    public GameObject m_kEquipIcon;
    public UITexture m_kTypeBG;
    public GameObject m_kHighlight;
    public GameObject[] m_kStar = new GameObject[Max_Quality_Count];
    /// <summary>
    /// refreshUI walks these by Length and reads nRawData at the same index, so CalcWeaponAttrLev
    /// must return at least this many entries.
    /// </summary>
    public UILabel[] m_kUltraAttrs = new UILabel[3];
    public GameObject m_kEmptyObj = null;
    public GameObject m_kShowObj = null;
    private MagicWeapon m_kMagicWeapon = null;
    /// <summary>
    /// Zero marks an empty slot, but only when m_kEmptyObj is assigned; refreshUI then shows the
    /// empty view and stops.
    /// </summary>
    private int m_iCsvID = 0;
    public UIPrompt m_kPrompt = null;
    public int m_nFormulaCsvID = 0;
    /// <summary>
    /// Shown for enhance level 12 and above; m_kUpgradeFx2 covers levels 7 to 11.
    /// </summary>
    public GameObject m_kUpgradeFx1 = null;
    public GameObject m_kUpgradeFx2 = null;

    void Awake()
    {
    }

    /// <summary>
    /// Looks the weapon up by guid. If it is not found, the weapon becomes null while m_iCsvID
    /// keeps its previous value, so refreshUI may show the filled view and then stop at its null
    /// check.
    /// </summary>
    public void SetWeapon(int iGuid)
    {
        m_kMagicWeapon = Singleton<SYSMagicWeapon>.Instance().GetMagicWeapon(iGuid);
        if( m_kMagicWeapon != null)
        {
            m_iCsvID = m_kMagicWeapon.CsvID; 
        }
        refreshUI();
    }

    public void SetWeapon(MagicWeapon weapon,bool bShowSelectTag = false)
    {
        m_kMagicWeapon = weapon;
        if( m_kMagicWeapon != null)
        {
            m_iCsvID = m_kMagicWeapon.CsvID;
        }
        refreshUI();
    }

    /// <summary>
    /// Builds a MagicWeapon from the table id alone, so refreshUI has an instance to read.
    /// </summary>
    public void SetWeaponCsvID( int iCsvID)
    {
        m_iCsvID = iCsvID;
        m_kMagicWeapon = new MagicWeapon(0,iCsvID,0);
        refreshUI();
    }
    
    public MagicWeapon GetWeapon()
    {
        return m_kMagicWeapon;
    }

    public void SetSelected(bool bValue)
    {
        OnDragSelect(bValue);
    }

    /// <summary>
    /// A null name falls back to the weapon's own name; if both are null the label is left as it
    /// is. The next refreshUI overwrites this label.
    /// </summary>
    public void SetName( string name) 
    {
        if( name != null)
        {
            m_kName.text = name; }
        else if( m_kMagicWeapon != null)
        {
            m_kName.text = m_kMagicWeapon.GetName();
        }
    }
    
    /// <summary>
    /// The formula's sprite replaces the icon first. The quality background then comes from the
    /// formula's own quality when nTarCsvID is 0, otherwise from the target weapon row. A missing
    /// row returns early and leaves the new icon in place.
    /// </summary>
    public void SetFormula(int formulaID)
    {
        m_nFormulaCsvID = formulaID;
        CSVMagicWeaponFormula.Item formula = CSVMagicWeaponFormula.Instance().GetItem(formulaID);
        if (formula == null)
            return;
        RenderUtility.LoadUITexture(m_kIcon, "UI/Weapon/" + formula.strSprite, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED); 
        if (formula.nTarCsvID == 0)
        {
            refreshQuality(formula.nQuality);        
        }
        else
        {
            CSVMagicWeapon.Item wp = CSVMagicWeapon.Instance().GetItem(formula.nTarCsvID);
            if (wp == null)
                return;
            refreshQuality( wp.nQuality);        
        }
    }

    private void refreshQuality( int quality)
    {
        string  icon = Singleton<SYSMagicWeapon>.Instance().GetQualityIcon(quality);
        RenderUtility.LoadUITexture(m_kQualityBG, icon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        m_kIcon.MarkAsChanged();
    }
    
    private void refreshType(int type)
    {
        string icon = Singleton<SYSMagicWeapon>.Instance().GetTypeIcon(type);
        RenderUtility.LoadUITexture(m_kTypeBG, icon, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
    }

    private void refreshUI()
    {
        MagicWeapon weapon = m_kMagicWeapon;
        //特效
        if (weapon != null && weapon.GetEnhanceLev() >= 12)
        {
            //橙色阶段特效
            m_kUpgradeFx1.SetActive(true);
            m_kUpgradeFx2.SetActive(false);
        }
        else if (weapon != null && weapon.GetEnhanceLev() >= 7)
        {
            //紫色阶段特效
            m_kUpgradeFx1.SetActive(false);
            m_kUpgradeFx2.SetActive(true);
        }
        else
        {
            m_kUpgradeFx1.SetActive(false);
            m_kUpgradeFx2.SetActive(false);
        }

        // Activated before any early return, so even an empty or unresolved slot is visible.
        gameObject.SetActive(true);
        if (m_kEmptyObj != null)
        {
            // m_kShowObj must be assigned whenever m_kEmptyObj is, because both are toggled
            // together.
            if (m_iCsvID == 0)
            {
                m_kEmptyObj.gameObject.SetActive(true);
                m_kShowObj.gameObject.SetActive(false);
                return;
            }
            else
            {
                m_kEmptyObj.gameObject.SetActive(false);
                m_kShowObj.gameObject.SetActive(true);
            }
        }

        if (weapon == null)
            return;

        // The row is looked up by the weapon's own CsvID, not by m_iCsvID.
        CSVMagicWeapon.Item csvWp = CSVMagicWeapon.Instance().GetItem(weapon.CsvID);
        if (csvWp == null)
            return;

        refreshQuality( csvWp.nQuality);

        // A nonzero formula makes SetFormula replace both the icon and the quality background set
        // just above.
        if (weapon.FormulaID == 0)
        {
            RenderUtility.LoadUITexture(m_kIcon, "UI/Weapon/" + csvWp.strSprite, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
        }
        else
        {
            SetFormula(weapon.FormulaID);
        }
        // Without a name label, the type, stars, equip mark, power and ultra attributes are not
        // updated either.
        if (m_kName == null)
            return;

        int lev = weapon.GetEnhanceLev();
        if (lev <= 0)
        {
            m_kName.text = weapon.GetName();
        }
        else
        {
            // NGUI colour tags; name "X" at level 3 gives "X [ffd700]+ 3[-]".
            m_kName.text = weapon.GetName() + " [ffd700]" + "+ " + lev + "[-]";
         }
        //武器的品质已经由底儿来区分了，这里星星的数量表示武器的星级
        refreshType(weapon.GetWeaponType());
        for (int i = 0; i < Max_Quality_Count; i++)
        {
            // Quality 3 lights stars 0 to 2 and hides stars 3 and 4.
            if (i < weapon.GetQuality())
            {
                m_kStar[i].gameObject.SetActive(true);
            }
            else
            {
                m_kStar[i].gameObject.SetActive(false);
            }
        }

        // 检测是否装备chief身上
        int position = Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponPosition(weapon.Guid, true);
        // -1 from GetMagicWeaponPosition means no chief wears this weapon.
        if (position != -1)   //chief
        {
            m_kEquipIcon.SetActive(true);
        }
        else
        {
            m_kEquipIcon.SetActive(false);
        }

        int guid = SYSBuduiSystem.GetChiefGUID(position);
        Card card = Singleton<SYSCardSystem>.Instance().FindOneCard(guid);
        // When no card is found, table id 0 is passed to GetAddAttrsWithOutEnhance.
        int nCsvID = card != null ? card.GetCsvId() : 0;
        float fEveryLevAttr = 0;
        int nTotalLev = 0;
        int nGemCount = 0;
        Singleton<SYSMagicWeapon>.Instance().GetAddAttrsWithOutEnhance(nCsvID, weapon.FormulaID, out fEveryLevAttr, out nTotalLev, out nGemCount);
        float fWithOutEnhance = 0;
        for (int i = 0; i < 3; i++)
        {
            // Each of the three base attributes gets the per-level bonus, truncated to an int, and
            // the enhance value for attribute index i + 1, which is counted from 1.
            fWithOutEnhance += weapon.GetBaseAttr(i) + (int)fEveryLevAttr + Singleton<SYSMagicWeapon>.Instance().GetEnhanceSingleAttr(weapon.GetWeaponType(), i + 1, weapon.GetEnhanceLev());
        }
        // The displayed power is twice the summed value; a sum of 150 shows 300.
        m_kZhanli.text = ConstString.UI_Weapon_Zhanli + "[ffd700]" + (fWithOutEnhance * 2.0f).ToString() + "[-]";

        int[] nRawData;
        // On failure the ultra-attribute labels keep whatever the previous refresh left.
        if (!Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(weapon, out nRawData))
        {
            return;
        }

        for ( int i = 0; i < m_kUltraAttrs.Length; i++)
        {
            // With a matching skill, the label shows its name and level and its parent is shown;
            // otherwise the parent row is hidden.
            CSVPassiveSkill.Item item = Singleton<SYSMagicWeapon>.Instance().GetSkill(weapon.GetUltraAttr(i), nRawData[i]);
            if (item != null)
            {
                m_kUltraAttrs[i].text = item.strName + "  Lv" + nRawData[i];
                m_kUltraAttrs[i].transform.parent.gameObject.SetActive(true);
                
            }
            else
            {
                m_kUltraAttrs[i].transform.parent.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Indexes 0 to 2 map to the three attribute names; any other index yields just " + ".
    /// </summary>
    private string GetBaseAttrString(int nIndex)
    {
        string strAttr = string.Empty;
        switch (nIndex)
        {
            case 0: strAttr = ConstString.Force; break;
            case 1: strAttr = ConstString.Intelligence; break;
            case 2: strAttr = ConstString.Strength; break;
        }

        strAttr = strAttr + " + ";

        return strAttr;
    }

    /// <summary>
    /// Shows the prompt and sets its number only when a prompt is assigned.
    /// </summary>
    public void SetPrompt(int num)
    {
        if (m_kPrompt != null)
        {
            m_kPrompt.gameObject.SetActive(true);
            m_kPrompt.SetData(num);
        }
    }

    public void SetPrompt( bool bFlag)
    {
        m_kPrompt.gameObject.SetActive(bFlag);
    }

    protected override void RefreshData()
    {
        // Data must hold a UIMagicWeapnonData, because its fields are read without a null check.
        UIMagicWeapnonData data = Data as UIMagicWeapnonData;
        m_kMagicWeapon = data.mg;
        m_iCsvID = data.csvid;
        refreshUI();        
    }

    /// <summary>
    /// Selection only toggles the highlight, when one is assigned.
    /// </summary>
    protected override void OnDragSelect(bool bSelected)
    {
        if (m_kHighlight != null)
        {
            m_kHighlight.gameObject.SetActive(bSelected);
        }
    }

}
