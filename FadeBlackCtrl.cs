/*
 * Tints this object's renderers with timed colour curves. Start collects the materials of the
 * enabled child renderers whose shader matches, and a MN_ObjectFadeBlack message or a direct
 * SetFadeOp call builds a Fade curve and resets the tick. Each frame Update samples that curve and
 * writes the colour into every collected material's _FadeColor. Once the duration for the
 * operation in m_fFadeTime has passed, the state drops to FS_NONE and writing stops, so the last
 * colour stays on the materials. GetFadeTypeBySkillID turns a skill's display type into one of
 * these operations.
 */
using UnityEngine;
using System.Collections.Generic;

public class FadeBlackCtrl : MonoBehaviour 
{
	/// <summary>
	/// The numeric values index m_fFadeTime, which has entries for 0 to 8. FS_NONE (9) is never
	/// used as an index because Update skips that state.
	/// </summary>
	public enum FadeOP
	{
		FS_NORMAL_TO_DARK 	= 0,
		FS_DARK_TO_NORMAL 	= 1,
		FS_LIGHTNING		= 2,
		FS_FIRE				= 3,
		FS_STRENGTHEN		= 4,
		FS_WEAKEN			= 5,
		FS_CURE				= 6,
		FS_BRIGHT			= 7,
		FS_HAOLING			= 8,	//浩翎
		FS_NONE				= 9,
	};

	/// <summary>
	/// A colour curve made of (time, colour) keys. It holds the last key's colour after its end
	/// time, or wraps around to the start when m_bLoop is set.
	/// </summary>
	public class Fade 
	{
		public class Data
		{
			public float fTime;
			public Color kClr;

			public Data(float t, Color c)
			{
			  	fTime = t;
			  	kClr = c;
			}
		};

		public bool m_bLoop;
		List<Data> m_lsData = new List<Data>();

		public Fade(bool bLoop)
		{
			m_bLoop = bLoop;
		}

		public Color GetColor(float fTime)
		{
			Color clr = Color.white;
			if(m_bLoop)
			{
				// The last key's time is the loop period. Example: with the Fire keys (last key at
				// 0.9) a time of 1.25 wraps to 0.35.
				fTime %= m_lsData[m_lsData.Count - 1].fTime;
			}

			if(fTime > m_lsData[m_lsData.Count - 1].fTime)
			{
				clr = m_lsData[m_lsData.Count - 1].kClr;
			}
			else
			{
				clr = calcColor(fTime);
			}

			return clr;
		}

		/// <summary>
		/// The loop keeps overwriting with the segment of the last key whose time is below fTime,
		/// so keys must be in ascending time order. At or before the first key the result stays
		/// white. Example: 0.35 in the Fire curve falls between keys 0.2 and 0.5, giving t = 0.5
		/// and red = 0.335 + 0.5 × (5.35 − 0.335) ≈ 2.84.
		/// </summary>
		Color calcColor(float fTime)
		{
			Color clr = Color.white;

			for(int i = 0; i < m_lsData.Count; i++)
			{
				if(fTime > m_lsData[i].fTime)
				{
					if(i == m_lsData.Count - 1) break;
					clr = Color.Lerp(m_lsData[i].kClr, m_lsData[i + 1].kClr, (fTime - m_lsData[i].fTime)/(m_lsData[i + 1].fTime - m_lsData[i].fTime));
				}
			}

			return clr;
		}

		/// <summary>
		/// Keys are appended, so calling Init twice extends the curve rather than replacing it.
		/// </summary>
		public void Init(Data[] arrData)
		{
		  	foreach(Data v in arrData)
		  	{
		  		m_lsData.Add(v);
		  	}
		}
	}

	Fade m_kFade;
	List<Material> m_kMats = new List<Material>();

	float				m_fFadeTick = 0;
	/// <summary>
	/// Seconds each operation runs before Update stops: 0.25 for the two dark fades and 5 for every
	/// other operation.
	/// </summary>
	float [] m_fFadeTime = {0.25f, 0.25f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f};
	FadeOP		m_eState = FadeOP.FS_NONE;
	/// <summary>
	/// Gates only message-driven fades. SetFadeOp called directly still works when this is false.
	/// </summary>
	bool		m_bRecvMSG = true;

	Color m_kDarkColor = new Color(0.35f, 0.35f, 0.35f, 1);
	public void SetRecieveMSG(bool bNotFade)
	{
		m_bRecvMSG = bNotFade;
	}
	void Awake()
	{
		MessageHelper.AddListener<FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);
	}
	void Start () 
	{
		Renderer[] arr = gameObject.GetComponentsInChildren<Renderer>();
		foreach(var v in arr)
		{
			if(!v.enabled)
				continue;

			// Accessing material gives each renderer its own instance, so colours written later
			// affect only this object's renderers. A renderer disabled when Start runs is never
			// collected, even if it is enabled later.
			if(v.material.shader.name.Contains("HR/Texture Fade Black") || 
			   v.material.shader.name.Contains("HR/HR terrain"))
				m_kMats.Add(v.material);
		}
	}
	void OnDestroy()
	{
		MessageHelper.RemoveListener<FadeOP>(MessageName.MN_ObjectFadeBlack, OnMSGObjectFadeBlack);
	}
	void Update()
	{
		if(m_eState != FadeOP.FS_NONE)
		{
			updateShaderColor();
		}
	}
	void updateShaderColor()
	{
		m_fFadeTick += Time.deltaTime;
		Color kClr = m_kFade.GetColor(m_fFadeTick);
		foreach(Material m in m_kMats)
		{
			m.SetColor("_FadeColor", kClr);
		}
		
		// The comparison is strict, so the frame that crosses the duration still writes a colour.
		// A looping fade stops at whatever point of its cycle it has reached.
		if(m_fFadeTick > m_fFadeTime[(int)m_eState])
		{
			m_eState = FadeOP.FS_NONE;
		}
	}
	/// <summary>
	/// Calling this again restarts from tick 0 even for the same operation. FS_NONE has no case, so
	/// the previous curve stays assigned but Update ignores it.
	/// </summary>
	public void SetFadeOp(FadeOP eFadeOp)
	{
		m_fFadeTick = 0;
		m_eState 	= eFadeOp;
		switch(eFadeOp )
		{
			case FadeOP.FS_NORMAL_TO_DARK:
				m_kFade 	= CreateNormalToDark();
				break;
			case FadeOP.FS_DARK_TO_NORMAL:
				m_kFade 	= CreateDarkToNormal();
				break;
			case FadeOP.FS_LIGHTNING:
				m_kFade 	= CreateLightning();
				break;
			case FadeOP.FS_FIRE:
				m_kFade 	= CreateFire();
				break;
			case FadeOP.FS_BRIGHT:
				m_kFade 	= CreateBright();
				break;
			case FadeOP.FS_CURE:
				m_kFade 	= CreateCure();
				break;
			case FadeOP.FS_HAOLING:
				m_kFade		= CreateHaoling();
				break;
			case FadeOP.FS_STRENGTHEN:
				m_kFade 	= CreateStrengthen();
				break;
			case FadeOP.FS_WEAKEN:
				m_kFade 	= CreateWeaken();
				break;
		}
	}
	
	void OnMSGObjectFadeBlack(FadeOP eFadeOp)
	{
		if(m_bRecvMSG)
		{
			SetFadeOp(eFadeOp);
		}
	}

	/// <summary>
	/// Example: at tick 0.125 the colour is halfway, about (0.675, 0.675, 0.675), and after 0.25 it
	/// holds m_kDarkColor.
	/// </summary>
	Fade CreateNormalToDark()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, Color.white), 
			new Fade.Data(0.25f, m_kDarkColor),
		};
		Fade kFade = new Fade(false);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateDarkToNormal()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, m_kDarkColor), 
			new Fade.Data(0.25f, Color.white),
		};
		Fade kFade = new Fade(false);
		kFade.Init(arrData);
		return kFade;
	}
	/// <summary>
	/// Loops with a 0.85 s period, so the 5 s run covers about 5.9 cycles. Components above 1 make
	/// the tint brighter than the base texture.
	/// </summary>
	Fade CreateLightning()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.00f, new Color(2.35f, 2.35f, 0.8f, 1)), 
			new Fade.Data(0.05f, new Color(0.335f, 0.35f, 1.8f, 1)), 
			new Fade.Data(0.10f, new Color(5.35f, 5.35f, 6.8f, 1)), 
			new Fade.Data(0.15f, new Color(0.335f, 0.35f, 4.8f, 1)), 
			new Fade.Data(0.70f, new Color(0.335f, 0.35f, 4.8f, 1)), 
			new Fade.Data(0.85f, new Color(5.35f, 5.35f, 6.8f, 1)), 
		};

		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateFire()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(2.35f, 0.35f, 0.8f, 1)), 
			new Fade.Data(0.2f, new Color(0.335f, 0.35f, 0.8f, 1)),
			new Fade.Data(0.5f, new Color(5.35f, 0.35f, 0.8f, 1)),
			new Fade.Data(0.9f, new Color(0.335f, 0.35f, 0.8f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateStrengthen()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(2.0f, 2.0f, 0.0f, 1)), 
			new Fade.Data(0.1f, new Color(1.0f, 1.0f, 1.0f, 1)),
			new Fade.Data(0.2f, new Color(2.0f, 2.0f, 0.0f, 1)),
			new Fade.Data(0.3f, new Color(1.0f, 1.0f, 1.0f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateWeaken()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(0.165f, 1.0f, 1.0f, 1)), 
			new Fade.Data(0.1f, new Color(0.0f, 0.0f, 1.0f, 1)),
			new Fade.Data(0.2f, new Color(0.165f, 1.0f, 1.0f, 1)),
			new Fade.Data(0.3f, new Color(0.0f, 0.0f, 1.0f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateCure()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(0.823f, 1.0f, 0.165f, 1)), 
			new Fade.Data(0.1f, new Color(1.0f, 1.0f, 1.0f, 1)),
			new Fade.Data(0.2f, new Color(0.823f, 1.0f, 0.165f, 1)),
			new Fade.Data(0.3f, new Color(1.0f, 1.0f, 1.0f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	Fade CreateHaoling()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(2.0f, 2.0f, 0.0f, 1)), 
			new Fade.Data(0.1f, new Color(1.0f, 1.0f, 0.0f, 1)),
			new Fade.Data(0.2f, new Color(2.0f, 2.0f, 0.0f, 1)),
			new Fade.Data(0.3f, new Color(1.0f, 1.0f, 0.0f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}
	/// <summary>
	/// All three keys are equal, so this is a constant (2, 2, 2) tint for the whole 5 s.
	/// </summary>
	Fade CreateBright()
	{
		Fade.Data[] arrData = 
		{
			new Fade.Data(0.0f, new Color(2.0f, 2.0f, 2.0f, 1)), 
			new Fade.Data(1.0f, new Color(2.0f, 2.0f, 2.0f, 1)),
			new Fade.Data(2.0f, new Color(2.0f, 2.0f, 2.0f, 1))
		};
		
		Fade kFade = new Fade(true);
		kFade.Init(arrData);
		return kFade;
	}

	public static FadeOP GetFadeTypeBySkillID(int nSkillID, int nSkillIndex)
	{
		SYSBattleSystem.SkillItem kSkill = Singleton<SYSBattleSystem>.Instance().GetSkill(nSkillID, nSkillIndex);
		if(kSkill == null)
		{
			Debug.LogError("can't find skill: " + nSkillID); 
			// An unknown skill logs an error and falls back to the fire tint.
			return FadeOP.FS_FIRE;
		}
		switch(kSkill.nDisplayType)
		{
		case 1:
			return FadeOP.FS_STRENGTHEN;
		case 2:
			return FadeOP.FS_WEAKEN;
		case 3:
			return FadeOP.FS_CURE;
		case 4:
			return FadeOP.FS_FIRE;
		case 5:
			return FadeOP.FS_LIGHTNING;
		case 6:
			return FadeOP.FS_HAOLING;	//浩翎
		default:
			// Display types outside 1 to 6 use the lightning tint.
			return FadeOP.FS_LIGHTNING;
		}
	}
}
