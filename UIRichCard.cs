/*
 * Drives a post-battle reward screen in three timed stages: count up the value of the captured
 * cards by quality, multiply the total by a strength ratio, then, if the luck number is above 1,
 * spin a wheel and multiply by that number. Awake reads activity settings and counts cards before
 * Init builds the card rows. Start launches the chain of coroutines, and each stage enters the
 * next when its count-up animation ends. All count-ups share one set of fields through ShowResult,
 * so only one can run at a time. Exit works only after ActivtiyFinished has set the End step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIRichCard : MonoBehaviour
{
	public GameObject m_kRoot;
	public GameObject m_kPanelResult;
	public GameObject m_kPanelPad;
	public GameObject m_kPanelHead;
	public GameObject m_kParticle1;
	public GameObject m_kParticle2;
	public GameObject m_kPadIn;
	public GameObject m_kPadOut;
	public UILabel m_kResultTotal;
	public UILabel m_kZhanLevel;
	/// <summary>
	/// The per-quality arrays are indexed by Quality: 0 Gold, 1 Silver, 2 Black, 3 White.
	/// </summary>
	public GameObject[] m_kCards = new GameObject[4];
	public UITexture[] m_kHeads = new UITexture[4];
	public UILabel[] m_kCardPrice = new UILabel[4];
	public UILabel[] m_kCardResult = new UILabel[4];
	public UILabel[] m_kCardCount = new UILabel[4];
	public AnimationClip[] m_kLuckNumTwoClips = new AnimationClip[3];
	public AnimationClip[] m_kLuckNumThreeClips = new AnimationClip[1];
	public AnimationClip[] m_kLuckNumFourClips = new AnimationClip[1];
	public AnimationClip[] m_kLuckNumTenClips = new AnimationClip[1];
	/// <summary>
	/// Seconds the wheel panel stays open after its spin animation ends before Update closes it and
	/// starts the third stage.
	/// </summary>
	private const float m_fAutoHidePadTime = 3f;
	private string m_sPadAnimation;
	public GameObject m_kBtnExit;
	public GameObject m_kBtnLuckPad;
	public GameObject m_kBtnHidePad;

	private float m_fZhanRatio;
	private int m_nLuckNum = -1;
	private Step m_eStep;
	private bool m_bLuckUsed;
	private float m_fPadSpinOverTime;
	private int m_nLevel = -1;

	/// <summary>
	/// Default price per card of each quality, replaced in Awake by the activity table's parameters
	/// when that row exists.
	/// </summary>
	private int[] m_nCardPrice = new int[] { 60000, 30000, 8500, 1500 };
	private int[] m_nCardCount = new int[4];
	private int[] m_nCardResult = new int[4];

	private int m_nStartShowNum;
	private int m_nEndShowNum;
	private UILabel m_kLabel;
	private bool m_bShowingNum;
	private float m_fNumUpdateTime = 0.05f;
	private int m_nSpeed = 1;

	/// <summary>
	/// Local positions of the four card slots, recorded in Init so that visible cards can be packed
	/// into the leftmost slots.
	/// </summary>
	private Vector3[] m_vInitPos = new Vector3[4];

	enum Quality
	{
		Gold,
		Silver,
		Black,
		White,

		Count
	}

	enum Step
	{
		None,
		Start,
		First,
		Second,
		Third,
		End,

		Count
	}

	void Awake()
	{
		// Japanese builds swap in different head textures for the four quality slots.
		var region = Singleton<SdkInterface>.Instance().Data.Language;
		if(region == RegionLanguage.CR_Japanese)
		{
			RenderUtility.LoadUITexture(m_kHeads[0], "UITexture/card_list/scard213", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			RenderUtility.LoadUITexture(m_kHeads[1], "UITexture/card_list/scard212", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			RenderUtility.LoadUITexture(m_kHeads[2], "UITexture/card_list/scard211", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
			RenderUtility.LoadUITexture(m_kHeads[3], "UITexture/card_list/scard210", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
		}

		var nActivityID = Singleton<SYSBattleSystem>.Instance().GetActivityID();
		var kAcivity = (SYSAcivityRichCard)Singleton<SYSActivitySystem>.Instance().GetAcivity(nActivityID);
		var csv = CSVActivity.Instance().GetItem(nActivityID);
		if(csv != null)
		{
			m_nCardPrice[0] = csv.nParam2;
			m_nCardPrice[1] = csv.nParam3;
			m_nCardPrice[2] = csv.nParam4;
			m_nCardPrice[3] = csv.nParam5;
		}
		m_nLuckNum = kAcivity.GetLuckNum();
		m_nLevel = kAcivity.GetLevel();
		m_fZhanRatio = kAcivity.GetZhanRatio();
		// The wheel clip is picked now, from the luck number, so that OnSpin only has to play it
		// by name.
		var clip = GetLuckPadClip(m_nLuckNum);
		m_sPadAnimation = clip.name;

		// AddCard must run before Init, because Init multiplies the card counts by the prices to
		// get each row's result.
		AddCard();

		Init();

		AddTitle();

		UIEventListener.Get(m_kBtnLuckPad).onClick += OnSpin;
		UIEventListener.Get(m_kBtnHidePad).onClick += OnPadClick;
		UIEventListener.Get(m_kBtnExit).onClick += OnExit;
	}

	void OnSpin(GameObject go)
	{
		// Only one spin is allowed; later clicks do nothing.
		if(m_bLuckUsed)
		{
			return;
		}
		m_bLuckUsed = true;

		if(m_sPadAnimation != null)
		{
			m_kPadOut.animation.Play(m_sPadAnimation);
		}
		m_kPadIn.animation.Play();
		m_kParticle1.SetActive(true);
		m_kParticle2.SetActive(true);

		// Shows the control that lets the player close the wheel early through OnPadClick.
		m_kBtnHidePad.SetActive(true);
	}

	void OnPadClick(GameObject go)
	{
		// Clicks are ignored while the wheel animation is still playing.
		if(m_kPadOut.animation.isPlaying)
		{
			return;
		}

		m_kPanelPad.SetActive(false);
		StartCoroutine("_showStepThirdResult");
	}

	/// <summary>
	/// Returns a random clip from the set that matches the luck number. Any value other than 2, 3,
	/// 4 or 10 falls back to the first two-times clip.
	/// </summary>
	AnimationClip GetLuckPadClip(int num)
	{
		var nIndex = 0;
		switch(num)
		{
		case 2:
			nIndex = UnityEngine.Random.Range(0, m_kLuckNumTwoClips.Length);
			return m_kLuckNumTwoClips[nIndex];
		case 3:
			nIndex = UnityEngine.Random.Range(0, m_kLuckNumThreeClips.Length);
			return m_kLuckNumThreeClips[nIndex];
		case 4:
			nIndex = UnityEngine.Random.Range(0, m_kLuckNumFourClips.Length);
			return m_kLuckNumFourClips[nIndex];
		case 10:
			nIndex = UnityEngine.Random.Range(0, m_kLuckNumTenClips.Length);
			return m_kLuckNumTenClips[nIndex];
		default:
			return m_kLuckNumTwoClips[0];
		}
	}

	/// <summary>
	/// Tallies the quality of each of the level's five warriors into m_nCardCount.
	/// </summary>
	void AddCard()
	{
		var kLevel = CSVLevel.Instance().GetItem(m_nLevel);
		AddCount(kLevel.nWarrior0);
		AddCount(kLevel.nWarrior1);
		AddCount(kLevel.nWarrior2);
		AddCount(kLevel.nWarrior3);
		AddCount(kLevel.nWarrior4);
	}

	void AddCount(int nWarrior)
	{
		var kWarrior = CSVLevelWarriors.Instance().GetItem(nWarrior);
		if(kWarrior != null)
		{
			// Table quality 4 maps to Gold, 3 to Silver, 2 to Black and 1 to White. Other values
			// and missing rows are not counted.
			switch(kWarrior.nQuality)
			{
			case 4:
				++m_nCardCount[(int)Quality.Gold];
				break;
			case 3:
				++m_nCardCount[(int)Quality.Silver];
				break;
			case 2:
				++m_nCardCount[(int)Quality.Black];
				break;
			case 1:
				++m_nCardCount[(int)Quality.White];
				break;
			default:
				break;
			}
		}
	}
	
	void Start()
	{
		m_eStep = Step.Start;
		EnterFirstStep();
	}
	
	void Update()
	{
		// Counts time only after the spin has finished. Hiding the panel makes the condition
		// false, so the third stage starts only once from here.
		if(m_kPanelPad.activeSelf && m_bLuckUsed && !m_kPadOut.animation.isPlaying)
		{
			m_fPadSpinOverTime += Time.deltaTime;
			if(m_fPadSpinOverTime > m_fAutoHidePadTime)
			{
				m_kPanelPad.SetActive(false);
				StartCoroutine("_showStepThirdResult");
			}
		}
	}

	void Init()
	{
		m_kResultTotal.text = 0.ToString();
		m_kZhanLevel.text = UTF8String.ActivitySFSZhanliAdd(SYSInfoSystem.Instance().GetZhanliLevel(), m_fZhanRatio);
		m_kZhanLevel.gameObject.SetActive(false);

		m_kBtnExit.gameObject.SetActive(false);

		m_kPanelPad.SetActive(false);

		var nCardIndex = 0;
		for(var i = 0; i < 4; ++i)
		{
			// m_vInitPos[nCardIndex] is always already recorded, because nCardIndex never exceeds
			// i.
			ref var v = ref m_vInitPos[i];
			v = m_kCards[i].transform.localPosition;
			if(m_kCards[i].activeSelf)
			{
				m_kCards[i].SetActive(false);
			}
			m_kCardPrice[i].text = m_nCardPrice[i].ToString();
			m_nCardResult[i] = m_nCardPrice[i] * m_nCardCount[i];
			m_kCardResult[i].text = 0.ToString();

			// Cards with a zero result stay hidden, and the rest move into the first free slot.
			// With counts {0,2,1,0}, Silver moves to slot 0 and Black to slot 1.
			if(m_nCardResult[i] != 0)
			{
				m_kCards[i].transform.localPosition = m_vInitPos[nCardIndex];
				m_kCards[i].SetActive(true);
				++nCardIndex;
			}

			m_kCardCount[i].text = 0.ToString();
		}
	}

	void EnterFirstStep()
	{
		m_eStep = Step.First;
		StartCoroutine("_showStepFirstResult");
	}

	void EnterSecondStep()
	{
		m_eStep = Step.Second;
		if(!m_kZhanLevel.gameObject.activeSelf)
		{
			m_kZhanLevel.gameObject.SetActive(true);
		}
		StartCoroutine("_showStepSecondResult");
	}

	void EnterThirdStep()
	{
		m_eStep = Step.Third;
		m_kPanelPad.SetActive(true);

		if(m_kBtnHidePad.activeSelf)
		{
			m_kBtnHidePad.SetActive(false);
		}
	}

	void OnDestroy()
	{
		MessageHelper.Broadcast(MessageName.MN_BattleActivityFinish);
	}

	float GetZhanImpact()
	{
		return m_fZhanRatio;
	}

	int GetLuckImpact()
	{
		return m_nLuckNum;
	}

	/// <summary>
	/// Speed is the number of increments the count-up is split into, not a rate.
	/// </summary>
	void ShowResult(int nStartNum, int nEndNum, UILabel kLabel, int nSpeed = 7)
	{
		InitShowResult(nStartNum, nEndNum, nSpeed, kLabel);
		StartCoroutine("_showResult");
	}

	void InitShowResult(int nStartNum, int nEndNum, int nSpeed, UILabel kLabel)
	{
		m_nStartShowNum = nStartNum;
		m_nEndShowNum = nEndNum;
		m_kLabel = kLabel;
		m_nSpeed = nSpeed;
	}

	/// <summary>
	/// Steps the label from the start value to the end value in roughly m_nSpeed equal jumps, 0.05
	/// s apart. For 0→30000 at speed 7 the step is 4285, the label shows 4285…29995 and then 30000,
	/// which is 8 ticks. When the difference is below the speed, or negative, the step is 1, and
	/// the clamp shows the end value at once.
	/// </summary>
	IEnumerator _showResult()
	{
		int nSpeed = 1;
		int nTotalTimes = 1;
		int nCurDifference = 0;

		int nTotalDifference = m_nEndShowNum - m_nStartShowNum;
		if(m_kLabel == null
			|| (0 == nTotalDifference)
			|| (0 == m_nSpeed))
		{
			// m_bShowingNum is never set on this path, so callers waiting on it continue at once.
			yield break;
		}

		m_bShowingNum = true;
		if(nTotalDifference < m_nSpeed)
		{
			nSpeed = 1;
		}
		else
		{
			nSpeed = nTotalDifference / m_nSpeed;
		}

		while(true)
		{
			if(0 == m_nSpeed)
			{
				break;
			}

			nCurDifference = nTotalTimes * nSpeed;
			if(nCurDifference > nTotalDifference)
			{
				nCurDifference = nTotalDifference;
			}
			m_kLabel.text = (nCurDifference + m_nStartShowNum).ToString();
			nTotalTimes = nTotalTimes + 1;
			yield return new WaitForSeconds(m_fNumUpdateTime);

			if(nCurDifference >= nTotalDifference)
			{
				break;
			}
		}
		// The short pause before clearing the flag holds the final number on screen before the
		// caller moves on.
		yield return new WaitForSeconds(0.3f);
		m_bShowingNum = false;
	}

	/// <summary>
	/// Waits for the header animation, then counts each quality's card count and its value in turn,
	/// and finally the grand total.
	/// </summary>
	IEnumerator _showStepFirstResult()
	{
		while(m_kPanelHead.animation.isPlaying)
		{
			yield return null;
		}

		int nTotal = 0;
		for(int i = 0; i < (int)Quality.Count; ++i)
		{
			var nCurResult = m_nCardResult[i];

			nTotal += nCurResult;

			ShowResult(0, m_nCardCount[i], m_kCardCount[i], 7);
			while(m_bShowingNum)
			{
				yield return null;
			}

			ShowResult(0, nCurResult, m_kCardResult[i], 7);
			while(m_bShowingNum)
			{
				yield return null;
			}
		}

		ShowResult(0, nTotal, m_kResultTotal, 7);
		while(m_bShowingNum)
		{
			yield return null;
		}

		EnterSecondStep();
	}

	/// <summary>
	/// Reads the current total back from the label text and multiplies it by the strength ratio.
	/// The float product is truncated to an int.
	/// </summary>
	IEnumerator _showStepSecondResult()
	{
		while(m_kPadOut.animation.isPlaying)
		{
			yield return null;
		}
		yield return new WaitForSeconds(0.7f);

		var nOldTotal = 0;
		if(!int.TryParse(m_kResultTotal.text, out nOldTotal))
		{
			yield break;
		}
		int nNewTotal = (int)(nOldTotal * GetZhanImpact());
		ShowResult(nOldTotal, nNewTotal, m_kResultTotal, 13);
		while(m_bShowingNum)
		{
			yield return null;
		}

		// A luck number of 1 or less skips the wheel and finishes the activity here.
		if(m_nLuckNum > 1)
		{
			EnterThirdStep();
		}
		else
		{
			ActivtiyFinished();
			m_kBtnExit.SetActive(true);
		}
	}

	/// <summary>
	/// Appends the luck line to the strength label and multiplies the displayed total by the luck
	/// number, for example 12000×3 = 36000, after a one-second pause.
	/// </summary>
	IEnumerator _showStepThirdResult()
	{
		var nOldTotal = 0;
		if(!int.TryParse(m_kResultTotal.text, out nOldTotal))
		{
			yield break;
		}

		m_kZhanLevel.text += "\r\n";
		m_kZhanLevel.text += UTF8String.ActivitySFSTianjiangAdd(m_nLuckNum);

		int nNewTotal = (int)(nOldTotal * GetLuckImpact());

		yield return new WaitForSeconds(1f);

		ShowResult(nOldTotal, nNewTotal, m_kResultTotal, 13);
		while(m_bShowingNum)
		{
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		ActivtiyFinished();
		m_kBtnExit.SetActive(true);
	}

	void AddTitle()
	{
		var goTitlePrefab = UIManager.GetTitleUI();
		var goTitle = UIManager.AddChild(m_kRoot, goTitlePrefab);
		var kTitle = goTitle.GetComponent<UITitle>();
		if(kTitle != null)
		{
			kTitle.SetGetCardActive(false);
		}
		// Places the shared title bar at a fixed height inside m_kRoot.
		goTitle.transform.localPosition = new Vector3(0f, 285.2761f, -1);		
	}

	void OnTitleReturn()
	{
		Exit();
	}

	void OnExit(GameObject go)
	{
		Exit();
	}

	/// <summary>
	/// Ignored until the final stage has finished, so neither the title return nor the exit button
	/// can close the screen mid-animation.
	/// </summary>
	void Exit()
	{
		if(m_eStep != Step.End)
		{
			return;
		}
		MessageHelper.Broadcast(MessageName.MN_BattleActivityFinish);
		Singleton<UIManager>.Instance().CloseRichCardUI();
	}

	/// <summary>
	/// Marks the End step and sends an activity event to the server carrying the activity ID and
	/// the value 3.
	/// </summary>
	void ActivtiyFinished()
	{
		m_eStep = Step.End;
		sanguoprotocol.GameEvent kEvent = new sanguoprotocol.GameEvent();
		kEvent.intparam = new List<int>();
		int ActivityID = Singleton<SYSBattleSystem>.Instance().GetActivityID();
		kEvent.intparam.Add(ActivityID);
		kEvent.intparam.Add(3);
		Game.Instance().GetNetMsgSender().Send(kEvent,ProtocolType.CS_ACTIVITY_EVENT);
	}
}
