/*
 * A list-and-detail activity panel. Start clones m_kItemSeed into a fixed pool of list items under
 * m_kGrid, and refreshUI fills that pool with open activities sorted by descending nSortID. Each
 * frame, Update re-runs refreshUI when PlayerData's activity dirty flag changes, applies any
 * pending default selection once the matching item exists, and finishes the background layout once
 * an asynchronous texture load completes. Clicking an item calls ShowActivitDetail, which swaps
 * the background, shows the sub-pages for the activity's type and configures the join button.
 * OnBtnJoinClick then routes by the same type codes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class UIActivityBase : MonoBehaviour
{
	/// <summary>
	/// This is the pool size: refreshUI examines at most this many server entries, so any beyond it
	/// are never listed.
	/// </summary>
	private const int ms_nMaxActivtyItemCount = 50;
	public GameObject m_kGrid;
	public GameObject m_kItemSeed;

	public GameObject m_kPanelMain;
	public GameObject m_kBtnJoin;
	public UILabel m_kLabelJoin;

	public GameObject m_kRightClip;
	public UITexture m_kTexBaseGB;
	public GameObject m_kPanelDetail;

	/// <summary>
	/// ShowActivitDetail compares against this value so that reselecting the current activity skips
	/// the background texture work.
	/// </summary>
	int m_iSelectActivityID;

	public UIGoldCardEntryItem m_kGoldCardEntryItem;
	public UICRGoldCardEntryItem m_kCRGoldCardEntryItem;
	public UIExtraRewardEnter m_kPageExraReward;
	public UIActivityPageLoginReward m_kPageLoginReward;
	public UIActivityPageDefault m_kPageDefault;
	public UIActivityInviteFriend m_kPageInvite;
	public UIActivityPageLunaCard m_kPageLunaCard;

	/// <summary>
	/// A slot stays null if the cloned seed has no UIActivityBaseItem, which is why every loop
	/// null-checks it.
	/// </summary>
	private UIActivityBaseItem[] m_kItems = new UIActivityBaseItem[ms_nMaxActivtyItemCount];
	/// <summary>
	/// refreshUI appends IDs in sorted order, and Start takes the first one as the default
	/// selection.
	/// </summary>
	private List<int> m_iOpenActivityID = new List<int>();

	private bool m_bLoading = false;

	/// <summary>
	/// Starts at 0, so the first Update calls refreshUI again whenever PlayerData's flag is already
	/// nonzero.
	/// </summary>
	private int m_nDataDirtyflag = 0;

	/// <summary>
	/// -1 means no default selection is pending; any other value is an activity ID that Update
	/// keeps trying to select.
	/// </summary>
	private int m_iDefaultSelect = -1;
	private string m_strTextureBaseGB = string.Empty;

	//////////////////////////////////////////////////////////////////////////

	void Start()
	{
		//实例化Item
		for ( int i = 0; i < ms_nMaxActivtyItemCount; ++i )
		{
			GameObject _itemClone = NGUITools.AddChild( m_kGrid.gameObject, m_kItemSeed );
			m_kItems[i] = _itemClone.GetComponent<UIActivityBaseItem>();
			if ( m_kItems[i] != null )
			{
				// Gives each item a back-reference so its click can call ShowActivitDetail.
				m_kItems[i].Init( this );
				m_kItems[i].gameObject.SetActive( false );
			}
		}

		//销毁标准Item
		GameObject.Destroy( m_kItemSeed );

		// Starting at 0 means the first selection of any nonzero ID goes through the texture
		// comparison.
		m_iSelectActivityID = 0;

		refreshUI();

		// A SetDefaultSelect call made before Start takes priority; otherwise the highest-sorted
		// open activity is selected, and Update performs the click.
		if ( m_iDefaultSelect == -1 && m_iOpenActivityID.Count > 0 )
			m_iDefaultSelect = m_iOpenActivityID[0];

		Singleton<UIManager>.Instance().AddTitleToPanel( m_kPanelMain );

		UIEventListener.Get( m_kBtnJoin ).onClick += OnBtnJoinClick;
	}


	void OnDestroy()
	{

	}

	//////////////////////////////////////////////////////////////////////////

	public void ShowActivitDetail( int iActivityID )
	{
		// This holds LoadUITexture's result only when a different texture is requested; otherwise
		// it stays true. Its negation is passed to m_kPageDefault.SetData.
		bool bNeedLoad = true;
		if ( m_iSelectActivityID != iActivityID )
		{
			string strTextureName = Singleton<SYSActivitySystem>.Instance().GetAcivityBaseGBTexture( iActivityID );
			if ( m_strTextureBaseGB != strTextureName )
			{
				// Clearing m_bLoaded before the load means Update waits for this load instead of
				// seeing the previous texture's flag.
				m_kTexBaseGB.m_bLoaded = false;
		
				bNeedLoad = RenderUtility.LoadUITexture( m_kTexBaseGB, 
				                                        System.IO.Path.Combine( "UI/Activity", strTextureName ),
				                                        RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED,
				                                        "UI/Activity/DescAllT_Tex" );
				m_strTextureBaseGB = strTextureName;
				
				// An empty texture name hides the background widget instead of showing nothing.
				if ( strTextureName == string.Empty )
				{
					m_kTexBaseGB.gameObject.SetActive( false );
				}
				else
				{
					m_kTexBaseGB.gameObject.SetActive( true );
				}
				
				// This lets Update repeat the pixel-perfect sizing once the asynchronous load
				// reports m_bLoaded.
				m_bLoading = true;
				
				
			}

			// Sizes the texture immediately for a load that is already complete; Update repeats
			// this step after an asynchronous load.
			m_kTexBaseGB.MakePixelPerfect();
			m_kTexBaseGB.MarkAsChanged();
		}

		//////////////////////////////////////////////////////////////////////////
		//同种活动合并
		{
			for ( int i = 0; i < ms_nMaxActivtyItemCount; ++i )
			{
				// The item whose ID matches gets SetGray(true) and every other item gets
				// SetGray(false).
				if ( m_kItems[i]!= null )
				{
					if ( m_kItems[i].m_iActivityID == iActivityID )
					{
						m_kItems[i].SetGray(true);
					}
					else
					{
						m_kItems[i].SetGray(false);
					}
				}
			}

			CSVActivity.Item cActivity = CSVActivity.Instance().GetItem(iActivityID);
			// An ID missing from CSVActivity returns here, after the list tint has changed but
			// before m_iSelectActivityID, the join button or the scroll position are updated.
			if (cActivity == null)
				return;
			// Type 2 shows the gold card entry and type 5808 shows the other gold card entry; both
			// are hidden for every other type.
			m_kGoldCardEntryItem.gameObject.SetActive(cActivity.nType == 2);
			if (cActivity.nType == 2)
				m_kGoldCardEntryItem.SetActivity(iActivityID);

			m_kCRGoldCardEntryItem.gameObject.SetActive(cActivity.nType == 5808);
			if (cActivity.nType == 5808)
				m_kCRGoldCardEntryItem.SetActivity(iActivityID);

			// These pages receive the ID for every activity, whatever its type.
			m_kPageLoginReward.SetData(iActivityID);
			m_kPageInvite.SetData(iActivityID);

			//额外奖励活动
			m_kPageExraReward.gameObject.SetActive(cActivity.nType==8);

			//月卡
			m_kPageLunaCard.SetData(iActivityID);
			// The extra-reward page is visible for any type 8 activity, but it only receives the
			// ID when that activity is open.
			if (cActivity.nType == 8 && Singleton<SYSActivitySystem>.Instance().GetAcivity(cActivity.id).IsOpen())
				m_kPageExraReward.SetActivity(iActivityID);

			bool bIsMerge = false;
			// A true result hides the gold card, login reward and luna card pages. Otherwise, type
			// 15 reduces the default page to the activity time.
			bIsMerge = m_kPageDefault.SetData(iActivityID, !bNeedLoad);

			if (bIsMerge)
			{
				m_kGoldCardEntryItem.gameObject.SetActive(false);
				m_kPageLoginReward.gameObject.SetActive(false);
				m_kPageLunaCard.gameObject.SetActive(false);
			}
			else if (cActivity.nType == 15)
			{
				m_kPageDefault.ShowActivityTimeOnly();
			}
		}

		//////////////////////////////////////////////////////////////////////////

		m_iSelectActivityID = iActivityID;

		// The join button starts hidden. Types 3, 4, 7 and 15 keep it hidden; type 14 shows it
		// with the buy label; types 8 and 16 show it only when the shop or boss function is
		// opened, keeping the label's previous text; all other types show the join label. For
		// example, type 8 with the shop function closed leaves it hidden.
		m_kBtnJoin.SetActive(false);

		CSVActivity.Item cActivity2 = CSVActivity.Instance().GetItem(m_iSelectActivityID);
		if (cActivity2 != null)
		{
			if (cActivity2.nType == 4 || cActivity2.nType == 7 || cActivity2.nType == 3 || cActivity2.nType == 15)
			{
				m_kBtnJoin.SetActive(false);
			}
			else if (cActivity2.nType == 14)
			{
				m_kBtnJoin.SetActive(true);
				m_kLabelJoin.text = ConstString.i_wanna_buy;
			}
			else if (cActivity2.nType == 8)
			{
				if (SYSInfoSystem.Instance().IsOpened((int)sanguoprotocol.FunctionsType.FT_SHOP))
					m_kBtnJoin.SetActive(true);
			}
			else if (cActivity2.nType == 16)
			{
				//Boss挑战
				if (SYSInfoSystem.Instance().IsOpened((int)sanguoprotocol.FunctionsType.FT_BOSS))
					m_kBtnJoin.SetActive(true);
			}
			else
			{
				m_kBtnJoin.SetActive(true);
				m_kLabelJoin.text = ConstString.UI_HUODONG_Join;
			}
		}

		// Resets the scroll and sets the clip's local y to 0, so each newly selected detail starts
		// at the top.
		m_kRightClip.GetComponent<UIDraggablePanel>().ResetPosition();
		Vector3 _localPosition = m_kRightClip.transform.localPosition;
		_localPosition.y = 0.0f;
		m_kRightClip.transform.localPosition = _localPosition;
	}

	void Update()
	{
		// Polls the dirty flag every frame; any change, in either direction, triggers a full
		// rebuild.
		int nDataDirtyflag = PlayerData.Instance().GetDataDirtyFlag( DataTypeIndex.DTI_ActivityInfoData );
		if ( m_nDataDirtyflag != nDataDirtyflag )
		{
			m_nDataDirtyflag = nDataDirtyflag;
			refreshUI();
		}

		// Retried every frame, because SetDefaultSelectChild finds only items that are already
		// active.
		if ( m_iDefaultSelect != -1 )
			SetDefaultSelectChild();

		if ( m_bLoading && m_kTexBaseGB.m_bLoaded )
		{
			m_kTexBaseGB.MakePixelPerfect();
			m_kTexBaseGB.MarkAsChanged();
			m_bLoading = false;
		}
	}

	void refreshUI()
	{
		// Every slot is hidden first, so items left over from a longer previous list disappear.
		for ( int i = 0; i < ms_nMaxActivtyItemCount; ++i )
		{
			if ( m_kItems[i] != null )
			{
				m_kItems[i].gameObject.SetActive( false );
			}
		}

		sanguoprotocol.ActivityInfo pActivityInfo = PlayerData.Instance().GetDataObject<sanguoprotocol.ActivityInfo>( DataTypeIndex.DTI_ActivityInfoData );
		if ( pActivityInfo == null )
			return;

		if ( pActivityInfo.kActivityInfo == null )
			return;

		// Sorts PlayerData's own list in place by descending nSortID. For example, with left
		// nSortID 10 and right nSortID 30 the comparer returns 20, so the 30 entry comes first. A
		// pair with a missing CSV row compares as equal.
		pActivityInfo.kActivityInfo.Sort( delegate( sanguoprotocol.ActivityInfoData rleft, sanguoprotocol.ActivityInfoData right ){

			CSVActivity.Item pActivityDataLeft = CSVActivity.Instance().GetItem( rleft.iID );
			if ( pActivityDataLeft == null )
				return 0;

			CSVActivity.Item pActivityDataRight = CSVActivity.Instance().GetItem( right.iID );
			if ( pActivityDataRight == null )
				return 0;

			return pActivityDataRight.nSortID - pActivityDataLeft.nSortID;
		} );

		int nIndex = 0;
		int nCount = pActivityInfo.kActivityInfo.Count;
		// i walks the server entries while nIndex counts filled slots. Null or closed entries
		// still use up i, so with 50 entries of which 5 are closed, only 45 slots are filled.
		for ( int i = 0; i < nCount && i < ms_nMaxActivtyItemCount; ++i )
		{
			if ( pActivityInfo.kActivityInfo[i] == null )
				continue;

			// Stops filling at the first null slot, even if later slots exist.
			if ( m_kItems[nIndex] == null )
				break;

			var bIsOpen = Singleton<SYSActivitySystem>.Instance().IsActivtiyOpen( pActivityInfo.kActivityInfo[i].iID );
			if (!bIsOpen)
				continue;

			m_kItems[nIndex].SetActivityID( pActivityInfo.kActivityInfo[i].iID );

			m_iOpenActivityID.Add( pActivityInfo.kActivityInfo[i].iID );

			m_kItems[nIndex].gameObject.SetActive( true );



			nIndex = nIndex + 1;
		}
	}

	void OnBtnJoinClick( GameObject go )
	{
		// JoinActivity runs for every type before the type-specific UI: 6 lottery, 9 rebate, 11
		// shop, 14 luna card purchase, 8 card shop, 16 boss challenge.
		Singleton<SYSActivitySystem>.Instance().JoinActivity( m_iSelectActivityID );

		CSVActivity.Item cActivity = CSVActivity.Instance().GetItem( m_iSelectActivityID );
		if ( cActivity == null )
			return;

		if ( cActivity.nType == 6 )
		{
			Singleton<UIManager>.Instance().ShowLotteryStoneUI();
		}
		if ( cActivity.nType == 9 )
		{
			Singleton<UIManager>.Instance().ShowUI( FULLSCREENUI.UI_Rebate);
		}
		if ( cActivity.nType == 11 )
		{
			Singleton<UIManager>.Instance().ShowUI( FULLSCREENUI.UI_SHOP);
		}
		if ( cActivity.nType == 14 ) //月卡
		{
			// The explicit cast throws InvalidCastException if the type 14 activity object is not
			// an SYSActivityLunaCard.
			SYSActivityLunaCard pCard = (SYSActivityLunaCard)Singleton<SYSActivitySystem>.Instance().GetAcivity( m_iSelectActivityID );
			pCard.RequestBuyLunaCard();
		}
		if ( cActivity.nType == 8 ) // 特价
		{
			Singleton<UIManager>.Instance().ShowUI( FULLSCREENUI.UI_CARD_SHOP);
		}
		if ( cActivity.nType == 16 ) // Boss挑战
		{
			Singleton<UIManager>.Instance().ShowUI( FULLSCREENUI.UI_BOSS_CHALLENGE );
		}
	}

	void OnTitleReturn()
	{
		Singleton<UIManager>.Instance().CloseUI( FULLSCREENUI.UI_ACTIVITY_BASE );
	}

	/// <summary>
	/// May be called before or after Start; Start only fills in a default while this is still -1.
	/// </summary>
	public void SetDefaultSelect( int nActivityID )
	{
		m_iDefaultSelect = nActivityID;
	}

	void SetDefaultSelectChild()
	{
		// GetComponentsInChildren skips inactive children by default, so only items that refreshUI
		// has shown can match.
		UIActivityBaseItem[] _pItems = m_kGrid.gameObject.GetComponentsInChildren<UIActivityBaseItem>();
		foreach ( var item in _pItems )
		{
			if ( item.GetActivtiyID() == m_iDefaultSelect )
			{
				// Simulates a click so the selection takes the same path as a user tap; the
				// pending ID is then cleared so this runs only once.
				item.OnBtnSelectClick( null );
				m_iDefaultSelect = -1;
				break;
			}
		}
	}
}
