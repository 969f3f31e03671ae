/*
 * Shows one ultra attribute of a weapon as a row with skill name, level and an experience bar, and
 * pushes current and next skill descriptions to a detail panel. SetData reads levels and
 * experience thresholds from table data and computes progress within the current level. When a
 * fuse panel holds a comparison weapon, the row compares experience and level at the same index
 * and pulses the bar or level label where they differ. Update drives the pulse through the two
 * alpha helpers, which share one direction flag.
 */
using UnityEngine;

public class UIWeaponUltarArrItem : MonoBehaviour 
{
    public UIWeaponFuse         m_kWeaponFuse;
    public UIWeaponSelectDetail m_kWeaponSelect;
    public UILabel              m_kSkillDec;
    public UILabel              m_kLevel;
    public UILabel              m_kCurExp;
    public UILabel              m_kMaxExp;
    public UISprite             m_kSprExp;

    private bool                m_bExpFlag = false;
    private bool                m_bLevelFlag = false;
    /// <summary>
    /// One direction flag is shared by the bar and the level label, so while both are flashing they
    /// fade in step.
    /// </summary>
    private bool                m_bDownFlag = true;

    private MagicWeapon         m_kWeapon;

    void Awake()
    {
    }

    void Update()
    {
        if (m_bExpFlag)
        {
            ChangeAlpha(m_kSprExp);
        }
        if (m_bLevelFlag)
        {
            ChangeAlpha(m_kLevel);
        }
    }

    void ChangeAlpha(UILabel kLabel)
    {
        if (m_bDownFlag)
        {
            kLabel.alpha -= 0.02f;
        }
        else
        {
            kLabel.alpha += 0.02f;
        }
    }

    /// <summary>
    /// Alpha moves 0.02 per frame and reverses direction at 0.3 and 1; only this sprite overload
    /// changes the shared direction flag.
    /// </summary>
    void ChangeAlpha(UISprite kSprite)
    {
        if (m_bDownFlag)
        {
            kSprite.alpha -= 0.02f;
            if (kSprite.alpha <= 0.3f)
            {
                m_bDownFlag = false;
            }
        }
        else
        {
            kSprite.alpha += 0.02f;
            if (kSprite.alpha >= 1f)
            {
                m_bDownFlag = true;
            }
        }
    }

    int getSkillExp(CSVMagicWeaponLevel.Item level, CSVPassiveSkill.Item skill)
    {
        if ( null == level || null == skill )
        {
            return 0;
        }
        // The passive-skill column is used when the skill is passive, and the attribute column is
        // used otherwise; a null row gives 0.
        return 0 != skill.nPassive ? level.nPassiveSkillExp : level.nAttrExp;
    }
    public void SetData(MagicWeapon kWeapon, int nIndex, int nType = -1)
    {
        if ( null == kWeapon )
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        int[] aryLev;
        m_kWeapon = kWeapon;
        // Per-index attribute levels come from this call, and both the skill lookup and the max
        // level use the entry at nIndex.
        if ( !Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(kWeapon, out aryLev))
        {
            return;
        }
        CSVPassiveSkill.Item pSkill = Singleton<SYSMagicWeapon>.Instance().GetSkill(kWeapon.GetUltraAttr(nIndex), aryLev[nIndex]);
        if (null == pSkill)
            return;

        CSVMagicWeapon.Item  weaponItem = CSVMagicWeapon.Instance().GetItem(kWeapon.CsvID);
        if (null == weaponItem)
            return;
        string desName = pSkill.strName;
        int kLev = aryLev[nIndex];
        // The level cap depends on the skill kind: passive skills use the weapon's passive cap and
        // others use its attribute cap.
        int maxLev = pSkill.nPassive == 0 ? weaponItem.nAttrMaxLev : weaponItem.nPassiveMaxLev;
        
        int curExp = 0;
        int maxExp = 0;
        CSVMagicWeaponLevel.Item 
            curExpItem = CSVMagicWeaponLevel.Instance().GetItem(kLev);
        if ( curExpItem != null)
        {
            // Thresholds are cumulative, so progress is total experience minus the current level's
            // threshold; for a total of 250 and a threshold of 200, curExp is 50.
            curExp = kWeapon.GetUltraExp(nIndex) - getSkillExp(curExpItem, pSkill);
        }
        CSVMagicWeaponLevel.Item
            maxExpItem = CSVMagicWeaponLevel.Instance().GetItem(kLev + 1);
        if (maxExpItem != null)
        {
            // With a next threshold of 400, maxExp is 400 - 200 = 200, and the bar fills 50 / 200
            // = 0.25.
            maxExp = getSkillExp(maxExpItem, pSkill) - getSkillExp(curExpItem, pSkill);
        }
        else
        {
            // Without a next-level row, maxExp equals curExp, so the bar is full.
            maxExp = curExp;    
        }
        m_kSkillDec.text = "[ffd700]" + desName + "[-]  Lv. ";
        if (kLev >= maxLev)
        {
            // At the cap, both values are set to 1 so the bar fills completely, and the experience
            // counter is hidden.
            curExp = 1;
            maxExp = 1;
            m_kLevel.text = kLev.ToString() + "( Max )";
            m_kCurExp.gameObject.SetActive(false);
            m_kMaxExp.text = "Max";
            string str = SetDesc(ConstString.UI_Weapon_SkillDescCur, pSkill.strName, pSkill.nLevel, pSkill.strDesc);
            if (m_kWeaponSelect != null)
            {
                m_kWeaponSelect.SetSkillDesc(str);
            }
        }
        else
        {
            m_kLevel.text = kLev.ToString();
            m_kCurExp.text = curExp.ToString();
            m_kCurExp.gameObject.SetActive(true);
            m_kMaxExp.text = "/ " + maxExp.ToString();
            string str = SetDesc("[ffd700]" + ConstString.UI_Weapon_SkillDescCur + "[-]", pSkill.strName, pSkill.nLevel, pSkill.strDesc);
            if (m_kWeaponSelect != null)
            {
                m_kWeaponSelect.SetSkillDesc(str);
            }
            // Every passive skill of the same type one level higher is sent as the "next"
            // description, and none is sent if no such row exists.
            foreach (var item in CSVPassiveSkill.Instance().m_kItems)
            {
                CSVPassiveSkill.Item items = item.Value;
                if (items.nType == pSkill.nType && items.nLevel == pSkill.nLevel + 1)
                {
                    string strs = SetDesc("[ffd700]" + ConstString.UI_Weapon_SkillDescNext + "[-]", items.strName, items.nLevel, items.strDesc);
                    if (m_kWeaponSelect != null)
                    {
                        m_kWeaponSelect.SetSkillDesc(strs);
                    }
                }
            }
        }
        // The level label is placed 10 units to the right of the skill name's scaled width, so it
        // follows names of any length.
        m_kLevel.transform.localPosition = m_kSkillDec.transform.localPosition + new Vector3(m_kSkillDec.relativeSize.x * m_kSkillDec.transform.localScale.x + 10f, 0f, 0f);
        float fExp = (float)curExp / maxExp;
        m_kSprExp.fillAmount = fExp;

        if (m_kWeaponFuse == null)
        {
            return;
        }
        MagicWeapon kFuseWeapon = m_kWeaponFuse.GetWeapon();
        if (kFuseWeapon == null)
        {
            return;
        }
        if (kFuseWeapon.GetUltraExp(nIndex) != kWeapon.GetUltraExp(nIndex))
        {
            m_bExpFlag = true;
            // The bar sprite depends on nType: -1 and 0 use the first sprite and 1 uses the
            // second.
            switch (nType)
            {
                case -1:
                    m_kSprExp.spriteName = "ProgressBarFg11";
                    break;
                case 0:
                    m_kSprExp.spriteName = "ProgressBarFg11";
                    break;
                case 1:
                    m_kSprExp.spriteName = "ProgressBarFg12";
                    break;
            }
        }
        else
        {
            m_bExpFlag = false;
            // With equal experience, flashing stops and the bar returns to its default sprite at
            // full alpha.
            m_kSprExp.spriteName = "ProgressBarFg11";
            m_kSprExp.alpha = 1f;
        }

        int[] aryLev2;
        if (!Singleton<SYSMagicWeapon>.Instance().CalcWeaponAttrLev(kFuseWeapon, out aryLev2))
        {
            return;
        }
        // A level that differs from the comparison weapon turns green and starts flashing; an
        // equal level shows white at full alpha.
        if (aryLev2[nIndex] != aryLev[nIndex])
        {
            m_bLevelFlag = true;
            m_kLevel.text = UT_UIHelper.AddColor(kLev.ToString(), "[7cfc00]");
        }
        else
        {
            m_bLevelFlag = false;
            m_kLevel.text = UT_UIHelper.AddColor(kLev.ToString(), "[FFFFFF]");
            m_kLevel.alpha = 1f;
        }
    }
    string SetDesc(string title, string name, int level, string desc)
    {
        // Output is the title, name and a gold level, then a blank line and the description.
        return title + " " + name + "  Lv. [ffd700]" + level + "[-]" + "\n\n" + desc;
    }
}
