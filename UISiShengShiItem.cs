/*
 * Shows and upgrades one stone slot of an owned card. SetGuid reads the card's level and star for
 * the stone type and fills in the cost, stars and buttons. The upgrade button opens a confirm box,
 * and confirming sends the upgrade request. Stars run 0 to 3 within each level, and level 6 with 3
 * stars is the maximum.
 */
using UnityEngine;

public class UISiShengShiItem : MonoBehaviour
{
	private const int	MAX_STONE_STAR = 3;
	private const int   MAX_STONE_LEVEL = 6;
	
	public UILabel 		m_kLabStoneDesc;
	public UITexture[] 	m_kStar = new UITexture[MAX_STONE_STAR];
	public UILabel		m_kNeedStone;
	public UILabel		m_kNeedCardSoul;
	public GameObject 	m_kTexNeedStone;
	public GameObject 	m_kUpgradeBtn;
	public UITexture 	m_kTexMax;
	public GameObject 	m_kUpgradeObj;
	public GameObject 	m_kVfx;
	public GameObject	m_kCardFx;
	
	private int 		m_nStoneType;
	/// <summary>
	/// Set by SetGuid. The handlers read m_kCard, so SetGuid must run before the button is pressed.
	/// </summary>
	private int 		m_nGuid = SYSCardSystem.INVALID_GUID;
	private Card		m_kCard;
	private int 		m_nStoneLevel;

	// Use this for initialization
	private void Start ()
	{
		UIEventListener.Get(m_kUpgradeBtn).onClick += OnUpgradeStone;
	}
	
	public void SetGuid(int nGuid, int nType)
	{
		m_nStoneType      = nType;
		m_nGuid           = nGuid;
		
		m_kCard = Singleton<SYSCardSystem>.Instance().FindOneCard(m_nGuid);
		if (m_kCard == null)
		{	
			Debug.LogError("Error card guid");
			return;
		}
		int nStoneLevel    = m_kCard.GetStoneLevel(m_nStoneType);
		int nStoneStar     = m_kCard.GetStoneStar(m_nStoneType);
		// Turning the cost object off and on re-runs its enable handling, but only when the level
		// differs from the previous call. The field starts at 0, so a first call at level 0 does
		// not toggle it.
		if (m_nStoneLevel != nStoneLevel)
		{
			m_kTexNeedStone.SetActive(false);
			m_kTexNeedStone.SetActive(true);
			m_nStoneLevel = nStoneLevel;
		}
		
		for (int i = 0; i < MAX_STONE_STAR; ++i)
		{
			m_kStar[i].gameObject.SetActive(i < nStoneStar );
		}
		
		CSVStone.Item kStoneCSV = Singleton<SYSCardSystem>.Instance().GetStoneCSV(m_nStoneType, nStoneLevel);
		if (kStoneCSV == null)
		{
			return;
		}
		m_kNeedStone.text = "x" + kStoneCSV.nUseStone.ToString();
		m_kNeedCardSoul.text = "x" + kStoneCSV.nNeedCardSoul.ToString();
		
		int nUserStoneCount = Singleton<SYSCardSystem>.Instance().GetStoneCount(m_nStoneType);
		// At the maximum, the max mark replaces the upgrade row and button. Otherwise the effect
		// shows when the stars are full, meaning the next upgrade raises the level. The button
		// shows only when there are enough stones; card soul is checked later, at confirm.
		if (nStoneLevel == MAX_STONE_LEVEL && nStoneStar == MAX_STONE_STAR)
		{
			m_kTexMax.gameObject.SetActive(true);
			m_kUpgradeObj.SetActive(false);
			m_kUpgradeBtn.SetActive(false);
		}
		else
		{
			if (nStoneStar == MAX_STONE_STAR)
			{
				m_kVfx.SetActive(true);
			}
			else
			{
				m_kVfx.SetActive(false);
			}
			if (nUserStoneCount >= kStoneCSV.nUseStone)
			{
				m_kUpgradeBtn.SetActive(true);
			}
			else
			{
				m_kUpgradeBtn.SetActive(false);
			}
			m_kTexMax.gameObject.SetActive(false);
			m_kUpgradeObj.SetActive(true);
		}
		
		m_kLabStoneDesc.text = UTF8String.GetStoneDesc(kStoneCSV.strName, nStoneLevel, nStoneStar, kStoneCSV.nWuli,kStoneCSV.nZhili,kStoneCSV.nBingli);
	}
	
	private void OnUpgradeStone(GameObject kGo)
	{
		// Presses are ignored while the card effect is active.
		if(m_kCardFx.activeSelf)
		{
			return;
		}
		int nStoneLevel    = m_kCard.GetStoneLevel(m_nStoneType);
		int nStoneStar     = m_kCard.GetStoneStar(m_nStoneType);
		if (nStoneLevel == MAX_STONE_LEVEL && nStoneStar == MAX_STONE_STAR)
		{
			return;
		}
		
		CSVStone.Item kStoneCSV = Singleton<SYSCardSystem>.Instance().GetStoneCSV(m_nStoneType, nStoneLevel);
		if (kStoneCSV == null)
		{
			return;
		}
		
		// Previews the result for the confirm text: one more star, and past 3 the level rises and
		// the star resets to 0. For example, level 2 star 3 becomes level 3 star 0. The cost comes
		// from the current level's row.
		++nStoneStar;
		if (nStoneStar > MAX_STONE_STAR)
		{
			++nStoneLevel;
			nStoneStar = 0;
		}
		string strConfirm = UTF8String.GetStoneUpgradeDesc((ECardStoneType)m_nStoneType, nStoneLevel, nStoneStar, kStoneCSV.nUseStone,kStoneCSV.nNeedCardSoul);
		Singleton<UIManager>.Instance().ShowConfirmAskUI(strConfirm,
			                                             new UIMessageBoxConfirm.OnConfirm(OnConfirmUpgrade),
			                                             new UIMessageBoxConfirm.OnCancel(OnCancel));		
	}
	
	private void OnConfirmUpgrade()
	{
		// Re-reads the card's values, because they may have changed while the box was open. It
		// then requires enough card soul before sending.
		int nStoneLevel    = m_kCard.GetStoneLevel(m_nStoneType);
		int nStoneStar     = m_kCard.GetStoneStar(m_nStoneType);
		if (nStoneLevel == MAX_STONE_LEVEL && nStoneStar == MAX_STONE_STAR)
		{
			return;
		}
		
		CSVStone.Item kStoneCSV = Singleton<SYSCardSystem>.Instance().GetStoneCSV(m_nStoneType, nStoneLevel);
		if (kStoneCSV == null)
		{
			return;
		}
		int nHaveCardSoul = SYSInfoSystem.Instance().GetCardSoul();
		if(nHaveCardSoul<kStoneCSV.nNeedCardSoul)
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.CardSoulNotEnough);
			return;
		}
		
		Singleton<SYSCardSystem>.Instance().SendStoneUpgrade(m_nGuid, m_nStoneType);
	}
	
	private void OnCancel()
	{
	}
}
