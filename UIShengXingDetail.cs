/*
 * Fills a card detail panel from a card's CSV id, level and advance level. SetCard builds a
 * temporary Card, and refreshUI fills seven stacked sections in a fixed order: attributes, bonds,
 * weapons, active skill, passive skills, assist skill and story. Each section that has content is
 * relaid by its UIAutoLine. Its UIAutoPosition is then chained to the nearest visible section
 * above it, so a hidden section pulls the rest up. Later sections read the activeSelf of earlier
 * ones, so the call order in refreshUI decides the layout.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIShengXingDetail : MonoBehaviour
{
	public GameObject	m_kAttr;

	public GameObject	m_kCooperation;

	public GameObject	m_kSkill;

	public GameObject	m_kPassiveSkill;

	public GameObject	m_kAssistSkill;

	public GameObject	m_kStory;

	public GameObject	m_kWeapon;	
	
	public GameObject 	m_kHelp;
	
	public UILabel		m_kAttrLbl;
	
	public UILabel		m_kCooperationLbl;
	
	public UILabel		m_kWeaponLab;

	public UILabel		m_kSkillName;
	
	public UILabel		m_kSkillMorale;

	public UILabel		m_kSkillTarget;

	public UILabel		m_kSkillDescStatic;

	public UILabel		m_kSkillDesc;
	
	public UILabel		m_lblPassiveDesc;

	public UILabel		m_kAssistSkillDesc;

	public UILabel		m_kWarriorDesc;
	
	/// <summary>
	/// CSV id from the last SetCard call. updateWeapon reads the card row through this field rather
	/// than through the Card argument, so it must be set before refreshUI runs.
	/// </summary>
	private int 		m_nCardId = SYSCardSystem.INVALID_GUID;


	// Use this for initialization
	private void Start ()
	{	
		UIEventListener.Get(m_kHelp).onClick += OnHelp;
	}

	private void OnHelp(GameObject kGo)
	{
		GameObject kHelp = Singleton<UIManager>.Instance().ShowHelpUI(UIHelp.HelpItem.HI_Upgrade);
		if (kHelp == null)
		{
			return;
		}
		// Adds one unit of negative z to wherever ShowHelpUI placed the help object. When no help
		// object is returned, nothing is moved.
		kHelp.transform.localPosition += new Vector3(0.0f, 0.0f, -1.0f);
	}
	
	public void SetCard(int nId,		// 武将CSVID
						int nLevel,
		   				int nAdvlevel)
	{
		m_nCardId = nId;
		// Builds a standalone Card from the three values instead of looking up an owned card, so
		// any card can be shown at any level and advance level.
		Card cardtemp = new Card();
		cardtemp.SetCsvId(m_nCardId);
		cardtemp.SetLevel(nLevel);
		cardtemp.SetAdvancedLevel(nAdvlevel);
		refreshUI(cardtemp);
	}

	// Update is called once per frame
	private void Update ()
	{	
	}
	
	
	// -----------------------------------------------------------
	// 更新UI
	private void refreshUI(Card kCard)
	{
		// Order matters: updateCooperation runs before updateWeapon, and updateWeapon before
		// updateSkill. updatePassiveSkill runs before updateAssistSkill and updateDesc. Each later
		// step picks its anchor from the activeSelf of sections already set.
		updateAttr(kCard);
		updateCooperation(kCard);
		updateWeapon();
		updateSkill(kCard);
		updatePassiveSkill(kCard);
		updateAssistSkill(kCard);
		updateDesc(kCard);
		
		
	}
	
	//-------------------------------------
	// 更新模版属性
	private void updateAttr(Card kCard)
	{
		if (kCard == null)
		{
			return;
		}
		
		string strName = string.Empty;
		string strTypeName = string.Empty;
		int nForce = 0;
		int nIntelligence = 0;
		int nTroops = 0;
		
        CSVCard.Item cardItem = CSVCard.Instance().GetItem(kCard.GetCsvId());
        if( cardItem == null )
        {
			return;
        }
		
		CSVCardStyleBonus.Item kCardStyleItem = CSVCardStyleBonus.Instance().GetItem(cardItem.nStyle);
		if (kCardStyleItem == null)
		{
			return;
		}
		
		// Force, intelligence and troops come straight from the CSV row looked up by id, so the
		// Card's level and advance level do not change them here.
		strName = ConstString.UI_AdvStar_CardName + cardItem.strName;
		strTypeName = kCardStyleItem.strStyleName;
		nForce = cardItem.fForce;
		nIntelligence = cardItem.fIntelligence;
		nTroops = cardItem.fTroops;	
		
    	// Text between [FFCC33] and [-] is drawn in that colour. The label has five lines: name,
    	// type, force, intelligence and troops.
    	string strLabel = strName + "\n" + ConstString.BuduiUI_WarriorType + "[FFCC33]" + strTypeName
                         + "[-]" + "\n"
                         + ConstString.BuduiUI_WuliColon + nForce.ToString () + "\n"
                         + ConstString.BuduiUI_ZhiliColon + nIntelligence.ToString () + "\n"
                         + ConstString.BuduiUI_BingliColon + nTroops.ToString ();
		m_kAttrLbl.text = strLabel;
		
		
		// This class never deactivates m_kAttr, so it is the base anchor for the sections below.
		UIAutoLine kAutoLine = m_kAttr.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
	}
	
	// 更新羁绊
	// 刷新羁绊信息
	private void updateCooperation(Card kCard)
	{
		if (kCard == null)
		{
			return;
		}
		
		List<CoopInfo> kCoopInfoList = kCard.GetCoopInfo();
		// A card with no bonds hides the bond section, and the later steps then anchor to the
		// attribute section instead.
		if (kCoopInfoList.Count == 0)
		{
			m_kCooperation.SetActive(false);
			return;
		}
		
		string strLabel = string.Empty;
		for (int i = 0; i < kCoopInfoList.Count; ++i)
		{
			if (i != 0)
			{
				strLabel += "\n";
			}
			
			List<int> kIDList = SYSCardSystem.GetCsvIDListByTroopID(kCoopInfoList[i].nCoopID);
			// Sorting ascending puts the smallest CSV id of the troop at index 0; for example, ids
			// {305, 102, 210} give 102.
			kIDList.Sort();
			// 用第一站位武将的id来查找名字
			CSVCard.Item kCardItem = CSVCard.Instance().GetItem(kIDList[0]);
			if (kCardItem != null)
			{
				strLabel += "[FFCC33]" + kCoopInfoList[i].strCoopName + ConstString.Colon + "[-]" +
					    UTF8String.GetCoopDesc(kCardItem.strName, kCoopInfoList[i].fCoopBonus);
			}
		}
		
		m_kCooperationLbl.text = strLabel;
		
		m_kCooperation.SetActive(true);
		
		UIAutoLine kAutoLine = m_kCooperation.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		UIAutoPosition kAutoPos = m_kCooperation.GetComponent<UIAutoPosition>();
		kAutoPos.SetPrevious(m_kAttr.GetComponent <UIAutoLine>());
		
		kAutoPos.Reposition();
		
	}
	
	
	// 技能
	private void updateSkill(Card kCard)
	{
		// The anchor is the weapon section if visible, else bonds, else attributes. It is set
		// before the null checks, so it changes even when no skill text is filled.
		UIAutoPosition kAutoPos = m_kSkill.GetComponent<UIAutoPosition>();
		if (m_kWeapon.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kWeapon.GetComponent<UIAutoLine>());
		}
		else if (m_kCooperation.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kCooperation.GetComponent<UIAutoLine>());
		}
		else 
		{
			kAutoPos.SetPrevious(m_kAttr.GetComponent<UIAutoLine>());
		}
		
		
		if (kCard == null)
		{
		
			return;
		}
		
		
		SYSBattleSystem.CSVSkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(kCard.SkillId());
		if( skillItem == null )
		{
		
			return;
		}
		
		// 技能范围文字
		string targetType = string.Empty;
		string targetType2 = string.Empty;
		// The range text comes from the first sub-skill. An nTarget of 1 is passed as true and any
		// other value as false; the second sub-skill is optional.
		targetType = UTF8String.GetSkillRangeDesc(skillItem.m_arrSkills[0].nRange, (skillItem.m_arrSkills[0].nTarget == 1) ? true : false);
		if (skillItem.m_arrSkills[1] != null)
		{
			targetType2 = UTF8String.GetSkillRangeDesc(skillItem.m_arrSkills[1].nRange, (skillItem.m_arrSkills[1].nTarget == 1) ? true : false);
		}
		
		m_kSkillTarget.text = targetType;
		// A second range line is added only when it exists and differs, so two sub-skills with the
		// same range show one line.
		if (targetType2 != string.Empty && targetType != targetType2)
		{
			m_kSkillTarget.text += "\n" + targetType2;
		}

		// Puts the static heading 5 units below the target label's bottom edge, taking its height
		// as scale.y times relativeSize.y. For example, y -40, scale.y 20 and relativeSize.y 2
		// give -40 - 40 - 5 = -85.
		m_kSkillDescStatic.transform.localPosition = new Vector3(m_kSkillDescStatic.transform.localPosition.x,
																 m_kSkillTarget.transform.localPosition.y - m_kSkillTarget.transform.localScale.y * m_kSkillTarget.relativeSize.y -5.0f,
																 m_kSkillDescStatic.transform.localPosition.z);
		
		
		// The description body goes 5 units below the heading, counting the heading's height as
		// its scale.y alone.
		m_kSkillDesc.transform.localPosition = new Vector3(m_kSkillDesc.transform.localPosition.x,
														   m_kSkillDescStatic.transform.localPosition.y - m_kSkillDescStatic.transform.localScale.y - 5.0f,
														   m_kSkillDesc.transform.localPosition.z);
		
		
		m_kSkillName.text = "[FFCC33]" + skillItem.strName + "[-]";
		m_kSkillMorale.text = ConstString.BuduiUI_NeedMorale + "[FFCC33]" + skillItem.fNeedMorale.ToString() + "[-]";
		m_kSkillDesc.text = Singleton<SYSCardSystem>.Instance().GetCardSkillDesc(kCard, false);
		
		
		
		UIAutoLine kAutoLine = m_kSkill.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		kAutoPos.Reposition();
	}
	
	// 被动技能
	private void updatePassiveSkill(Card kCard)
	{
		if (kCard == null)
		{
			return;
		}
		
		CSVCard.Item cardCSV = CSVCard.Instance().GetItem(kCard.GetCsvId());
		if (cardCSV == null)
		{
			return;
		}
		
		List<int> aPassiveSkills = new List<int>();
		// Only positive passive ids count, so 0 or less marks an empty slot. Up to three ids are
		// kept, in slot order.
		if (cardCSV.nPassiveSkill1 > 0)
		{
			aPassiveSkills.Add(cardCSV.nPassiveSkill1);
		}
		if (cardCSV.nPassiveSkill2 > 0)
		{
			aPassiveSkills.Add(cardCSV.nPassiveSkill2);
		}
		if (cardCSV.nPassiveSkill3 > 0)
		{
			aPassiveSkills.Add(cardCSV.nPassiveSkill3);
		}
    
        // With no passive slots the section is hidden, and assist and story then anchor to the
        // active skill.
        if (aPassiveSkills.Count == 0)
        {
			m_kPassiveSkill.SetActive(false);
            return;
        }
		
		string strPassiveSkill = string.Empty;
        string strLabel = string.Empty;
        
		for (int i = 0; i < aPassiveSkills.Count; ++i)
		{
			int nPassiveID = aPassiveSkills[i];
			CSVPassiveSkill.Item passiveItem = CSVPassiveSkill.Instance().GetItem(nPassiveID);
			// Ids without a CSV row are skipped. A newline follows each entry except the one at
			// the last index.
			if (passiveItem != null)
			{
				strPassiveSkill += "[FFCC33]" + passiveItem.strName + ConstString.Colon + "[-]" + passiveItem.strDesc;
				
				if (i != aPassiveSkills.Count - 1)
				{
					strPassiveSkill += "\n";
				}
			}
			
		}
	
		
		strLabel += strPassiveSkill;		
		m_lblPassiveDesc.text = ConstString.PassiveSkill + ": \n" + strLabel;
		m_kPassiveSkill.SetActive(true);
		
		UIAutoLine kAutoLine = m_kPassiveSkill.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		UIAutoPosition kAutoPos = m_kPassiveSkill.GetComponent<UIAutoPosition>();
		kAutoPos.SetPrevious(m_kSkill.GetComponent<UIAutoLine>());
		
		kAutoPos.Reposition();
	}
	
	// 援护技能
	private void updateAssistSkill(Card kCard)
	{
		if (kCard == null)
		{
			return;
		}
		
	    SYSBattleSystem.CSVSkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetCSVSkill(kCard.FriendSkillId());
	    if (skillItem == null)
	    {
			m_kAssistSkill.SetActive(false);
        	return;
	    }
		
		m_kAssistSkill.SetActive(true);
		
		
		m_kAssistSkillDesc.text = "[FFCC33]" + skillItem.strName + ":[-]" + skillItem.strDesc;
		
		
		UIAutoLine kAutoLine = m_kAssistSkill.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		UIAutoPosition kAutoPos = m_kAssistSkill.GetComponent<UIAutoPosition>();
		// Anchors under the passive section when visible, otherwise under the active skill, which
		// this class never hides.
		if (m_kPassiveSkill.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kPassiveSkill.GetComponent<UIAutoLine>());
		}
		else
		{
			kAutoPos.SetPrevious(m_kSkill.GetComponent<UIAutoLine>());
		}
		
		kAutoPos.Reposition();

	}
	
	// 武将简介
	private void updateDesc(Card kCard)
	{
		// The story anchors to the lowest visible section among assist, passive and active skill.
		// As in updateSkill, the anchor is chosen before the null check.
		UIAutoPosition kAutoPos = m_kStory.GetComponent<UIAutoPosition>();
		if (m_kAssistSkill.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kAssistSkill.GetComponent<UIAutoLine>());
		}
		else if (m_kPassiveSkill.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kPassiveSkill.GetComponent<UIAutoLine>());
		}
		else 
		{
			kAutoPos.SetPrevious(m_kSkill.GetComponent<UIAutoLine>());
		}
		
		
		if (kCard == null)
		{
			return;
		}
		
		
		m_kWarriorDesc.text = kCard.Desc();
		
		UIAutoLine kAutoLine = m_kStory.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		kAutoPos.Reposition();
		
	}
	
	// 武器类型
	private void updateWeapon()
	{
		// Anchors to bonds if visible, else attributes, else the active skill. Because updateSkill
		// runs after this, the skill section's anchor depends on the visibility set here.
		UIAutoPosition kAutoPos = m_kWeapon.GetComponent<UIAutoPosition>();
		if (m_kCooperation.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kCooperation.GetComponent<UIAutoLine>());
		}
		else if (m_kAttr.activeSelf == true)
		{
			kAutoPos.SetPrevious(m_kAttr.GetComponent<UIAutoLine>());
		}
		else 
		{
			kAutoPos.SetPrevious(m_kSkill.GetComponent<UIAutoLine>());
		}
		
		
		string strLabel = string.Empty;
		string strWeaponType = string.Empty;
		bool bHasWeaponType = false;
		CSVCard.Item kCardItem = CSVCard.Instance().GetItem(m_nCardId);
		if (kCardItem == null)
		{
			return;
		}
		// Only codes 1 to 5 map to text; 0 or anything above 5 is skipped and does not count. Each
		// kept type is appended with a leading space, so codes {2, 0, 4} give " type2 type4".
		for (int i = 0; i < kCardItem.arrWeaponType.Length; ++i)
		{
			if (kCardItem.arrWeaponType[i] == 0 ||
				kCardItem.arrWeaponType[i] > 5)
			{
				continue;
			}
			
			string strWeapon = string.Empty;
			switch(kCardItem.arrWeaponType[i])
			{
          	case 0:
				strWeapon = string.Empty;
				break;
          	case 1:
				strWeapon = ConstString.WeaponType_1;
				break;
          	case 2:
				strWeapon = ConstString.WeaponType_2;
				break;
          	case 3:
				strWeapon = ConstString.WeaponType_3;
				break;
          	case 4:
				strWeapon = ConstString.WeaponType_4;
				break;
          	case 5:
				strWeapon = ConstString.WeaponType_5;
				break;
 			default:
				break;
			
			}
			
			strWeaponType = strWeaponType + " " + strWeapon;
			bHasWeaponType = true;
		}
		
		strLabel = ConstString.CanEquipWeapon + strWeaponType;
		m_kWeaponLab.text = strLabel;
		
		if (!bHasWeaponType)
		{
			m_kWeapon.SetActive(false);
			return;
		}
		else
		{
			m_kWeapon.SetActive(true);
		}
		
		
		UIAutoLine kAutoLine = m_kWeapon.GetComponent<UIAutoLine>();
		kAutoLine.RepositionLine();
		
		kAutoPos.Reposition();
		
	}
}
