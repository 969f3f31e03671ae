/*
 * Plays the skill-cast banner for a battle caster. Show fills in the card art, skill name and
 * brief text, then picks the side's background, frames, animation clips and mirrored positions. It
 * then starts particles, a sound and WaitToPlay, which replays the animation backwards after a
 * delay. ShowSkillDesc separately toggles the description and starts the skill's weather with
 * matching audio.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UISkillCast : MonoBehaviour
{
	public UITexture 		m_kCard;
	public GameObject 		m_kNameSmall1;
	public GameObject 		m_kNameSmall2;
	public UILabel 			m_kWarriorName;
	public GameObject		m_kSkillDescObj;
	public UISprite			m_kSkillBG;
	public UILabel 			m_kSkillName;
	public UILabel 			m_kSkillDesc;
	public GameObject		m_kWenziRoot;
	public GameObject		m_kShensuanFx;
	public GameObject		m_kSkillObj;

	public AnimationClip[]	m_kLeftsideClips = new AnimationClip[ms_nMaxAnimations];
	public AnimationClip[]	m_kRightsideClips = new AnimationClip[ms_nMaxAnimations];
	public GameObject[]		m_kAnimatedObjs = new GameObject[ms_nMaxAnimations];
	public UITexture[]		m_kFrameTexures = new UITexture[4];
	
	/// <summary>
	/// Set by _playAnim when the caster has the ShenSuan passive, and read by WaitToPlay. Show
	/// resets it first so a previous caster's value does not carry over.
	/// </summary>
	private bool			m_bShowShensuan = false;
	private int				m_nSkillID = 0;
	private int				m_nLastWeatherID = 0;
	
	public const int 		ms_nMaxAnimations = 8;
	
	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
		
	}
	
	public void Show(string strCardTexture, int nSkillID, int nCasterGID, string strCasterName)
	{
		m_kWarriorName.text = strCasterName;
		
		m_bShowShensuan = false;
		CSVSkill.Item skill = CSVSkill.Instance().GetItem(nSkillID);
		if (skill == null)
		{
			return;
		}
		// Kept for ShowSkillDesc, which looks the skill up again later. It keeps its previous
		// value when the lookup above fails.
		m_nSkillID = nSkillID;
		
		if (m_kCard.material == null)
		{
			m_kCard.material = RenderUtility.CreateMaterial(RenderUtility.MATERIALTYPE.MT_UNLIT_TEXTRUE);
		}
		RenderUtility.LoadUITexture(m_kCard, strCardTexture, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, "who");
		
		// Index 0 picks the first sub-skill's display type. The same texture goes on both small
		// name objects; on a load failure they are left as they were.
		string strTex = getSkillDisplayTexture(nSkillID, 0, nCasterGID);
		Texture2D tex = ResourceMgr.LoadTexture2D(strTex);
		if (tex != null)
		{
			m_kNameSmall1.renderer.material.mainTexture = tex;
			m_kNameSmall2.renderer.material.mainTexture = tex;
			m_kNameSmall1.SetActive(true);
			m_kNameSmall2.SetActive(true);
		}
		else
		{
			Debug.LogError("cant find skillDisplayType texture : " + strTex);
		}
		
		CSVSkill.Item skillItem = CSVSkill.Instance().GetItem(nSkillID);
		if (skillItem != null)
		{
			m_kSkillName.text = skillItem.strName + " - " + strCasterName;
		}
		
		if (skillItem != null)
		{
			m_kSkillDesc.text = skillItem.strBrife;
		}
		
		// Own-side casts use "skillcast" and shift left by the dock offset. The opponent's casts
		// use "skillcast_opp" and shift right.
		if (LogicDllInterface.GetSide(nCasterGID) == ESide.ES_Self)
		{
			m_kSkillBG.spriteName = "skillcast";
			m_kSkillObj.transform.localPosition = Vector3.zero - new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
		}
		else
		{
			m_kSkillBG.spriteName = "skillcast_opp";
			m_kSkillObj.transform.localPosition = Vector3.zero + new Vector3(UIUtility.GetDockOffsetX(), 0, 0);
		}
		m_kSkillBG.transform.localScale = new Vector3(1200, 162, 1);
		
		
		m_kSkillDescObj.SetActive(false);
		

		m_kShensuanFx.SetActive(false);
		
		// _playAnim must run before StartCoroutine, because it sets m_bShowShensuan and WaitToPlay
		// reads that flag before its first yield.
		_setFrameTextures(nCasterGID);
		_playAnim(nCasterGID);
		ResourceMgr.StartParticleEmitters(this.gameObject);
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "battlefield/skill/UISkillCardAppear", false);
		StartCoroutine(WaitToPlay());
	}
	
	private void _setFrameTextures(int nCasterGID)
	{
		// The own side gets the _red frames and the other side _blue. J_01 to J_04 load in order
		// into the four frame textures.
		string strColor = LogicDllInterface.GetSide(nCasterGID) == ESide.ES_Self ? "_red" : "_blue";
		for (int i = 0; i < 4; ++i)
		{
			RenderUtility.LoadUITexture(m_kFrameTexures[i], "UI/SkillCast/J_0" + (i + 1) + strColor, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT, null);
		}
	}
	
	private void _playAnim(int nCasterGID)
	{
		ESide eSide = LogicDllInterface.GetSide(nCasterGID);
		// The caster is found in the current battlefield by global id, so Show needs a live battle
		// that contains that warrior.
		Warrior caster = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(nCasterGID);
		CSVPassiveSkill.Item ShenSuanSkill = Singleton<SYSBattleSystem>.Instance()
	                                   .GetCardPassiveItemByCSVID(caster.GetSide(), caster.GetCSVID(), EPassiveSkill.ES_ShenSuan);
		if (ShenSuanSkill != null)
		{
			m_bShowShensuan = true;
		}
		
		// Each of the eight animated objects gets the clip at the same index from the side's
		// array.
		AnimationClip[] clips = eSide == ESide.ES_Self ? m_kLeftsideClips : m_kRightsideClips;
		for (int i = 0; i < ms_nMaxAnimations; ++i)
		{
			m_kAnimatedObjs[i].animation.clip = clips[i];
		}
		
		Vector3 pos = m_kWenziRoot.transform.localPosition;
		if (eSide == ESide.ES_Self)
		{
			pos.x = 217.6f;
		}
		else
		{
			pos.x = -217.6f;
		}
		m_kWenziRoot.transform.localPosition = pos;
		
		pos = m_kShensuanFx.transform.localPosition;
		if (eSide == ESide.ES_Self)
		{
			pos.x = -250f;
		}
		else
		{
			pos.x = 250f;
		}
		m_kShensuanFx.transform.localPosition = pos;

		ResourceMgr.ReplayAnimatioinForwards(this.gameObject, 1.0f);
	}
		
	/// <summary>
	/// Maps the sub-skill's display type to a texture under UI/SkillText/. An unmapped type returns
	/// the bare folder path, which Show then logs as a missing texture.
	/// </summary>
	private string getSkillDisplayTexture(int nSkillID, int nSkillIndex, int nCasterGID)
	{
		string strTex = string.Empty;

		SYSBattleSystem.SkillItem skillItem = Singleton<SYSBattleSystem>.Instance().GetSkill(nSkillID, nSkillIndex);
		string strPath = "UI/SkillText/";
		switch(skillItem.nDisplayType)
		{
			case (int)ESkillDisplayType.ESDT_QiangHua:
				strTex = "QiangHua_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_RuoHua:
				strTex = "RuoHua_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_ZhiLiao:
				strTex = "ZhiLiao_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_HuoJi:
				strTex  = "HuoJi_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_LuoLei:
				strTex = "LuoLei_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_HaoLing:
				strTex = "HaoLing_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_WuShuang:
				strTex = "WuShuang_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_DuZhen:
				strTex = "DuZhen_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_JuYan:
				strTex = "JuYan_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_FengZhen:
				strTex = "FengZhen_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_XuanBing:
				strTex = "XuanBing_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_BingJiang:
				strTex = "BingJiang_Tex";
				break;
			case (int)ESkillDisplayType.ESDT_YuanJunJi:
				strTex = "YuanJunJi_Tex";
				break;
            case (int)ESkillDisplayType.ESDT_TianBian:
                strTex = "TianBian_Tex";
                break;
			default:
				break;
		}
		return strPath + strTex;
	}
	
	public void ShowSkillDesc(bool bShow)
	{
		m_kSkillDescObj.SetActive(bShow);
		
		if (bShow)
		{
			CSVSkill.Item skill = CSVSkill.Instance().GetItem(m_nSkillID);
			if (skill == null)
			{
				return;
			}
			// The main weather id wins when it is nonzero; otherwise the sub weather id is used,
			// which may also be 0.
			int nWeatherID = 0;
			if(skill.nWeatherID!=0)
			{
				nWeatherID = skill.nWeatherID;
			}
			else
			{
				nWeatherID = skill.nSubWeatherID;
			}
			
			CSVBattleWeather.Item weather = CSVBattleWeather.Instance().GetItem(nWeatherID);
			if (weather == null)
			{
				if (m_nLastWeatherID != 0)
				{
					m_nLastWeatherID = 0;
				}
			}
			else
			{
				string strAudio = string.Empty;
				
				// The first audio row whose type and level match the weather is used. With no
				// match, an empty audio name is passed.
				foreach (KeyValuePair<int, CSVWeatherAudio.Item> kPair in CSVWeatherAudio.Instance().m_kItems)
				{
					CSVWeatherAudio.Item item = kPair.Value;
					if (item.nType == weather.nType
						&& item.nLevel == weather.nLevel)
					{
						strAudio = item.strAudio;
						break;
					}
				}
				
				Game.Instance().GetBattlefield().WeatherMgr.Play((WeatherManager.WeatherType)weather.nType, strAudio);
			
				// Set only when a weather was found; a missing weather resets it to 0.
				m_nLastWeatherID = nWeatherID;
			}
		}
	}
	
	IEnumerator WaitToPlay()
	{
		// Timeline: the ShenSuan effect starts at once, the type sound plays after 1 s, and the
		// name objects hide 1.25 s later. The animation then replays backwards with argument 1.5.
		if (m_bShowShensuan)
		{
			m_kShensuanFx.SetActive(true);
		}
		yield return new WaitForSeconds(1.0f); 
		AudioPlayer.Instance().Play(AUDIO_TYPE.AT_CARD, "battlefield/skill/UISkillTypeAppear", false);
		yield return new WaitForSeconds(1.25f);
		m_kNameSmall1.SetActive(false);
		m_kNameSmall2.SetActive(false);

		ResourceMgr.ReplayAnimatioinBackwards(this.gameObject, 1.5f);
	}
}
