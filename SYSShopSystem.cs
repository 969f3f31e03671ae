/*
 * Drives the shop and payment flow. Init hooks handlers onto the shared dispatcher.
 * SendBuyMoneyReq prices a request from CSVShopMoney and sends it. The server reply is checked
 * against the last order serial and passed to the SDK as a platform order, with one-time tracking
 * calls first. Game events for bought goods, redeem codes, game money and payment success end in
 * UI notices or SDK statistics. Two lists are kept for callers: goods ids already bought, mirrored
 * from DTI_ShopGameGoods, and the weapon ids from the latest lottery message.
 */
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;

public class SYSShopSystem : Singleton<SYSShopSystem>
{		
	/// <summary>
	/// Goods ids already bought. OnBuyGameGoodsUpdate rebuilds it from player data, and
	/// OnBuyOneGood appends to it except for money-shop goods. GetUsedGoods hands out this same
	/// list, not a copy.
	/// </summary>
	private List<int> m_lUsedGoods = new List<int> ();
	/// <summary>
	/// Weapon ids from the latest lottery message in rotated order. A new message replaces them,
	/// and ClearWeaponList empties them.
	/// </summary>
	private List<int> m_lLotteryWeapons = new List<int> ();
	/// <summary>
	/// Shop type of the most recently bought good, taken from the event's second int param.
	/// </summary>
	private int m_nShopGoodsType = -1;
	/// <summary>
	/// Order serial of the last buy reply. A reply with the same serial is dropped, so one order is
	/// not opened twice in a row.
	/// </summary>
	private string m_strLastCode = string.Empty;

	/// <summary>
	/// Registers the buy reply and weapon lottery network messages and four game events with their
	/// handlers on the shared dispatcher.
	/// </summary>
	public void Init ()
    {
        MessageDispatcher.Instance().RegeditMsgFunc((int)CommunicationGTPS.GC_RLT_BUY_GOODS, OnRLTBuyMoney);
        MessageDispatcher.Instance().RegeditEventFunc((int)eSanguoEvent.SE_ShopOneGoodsBought, OnBuyOneGood);
        MessageDispatcher.Instance().RegeditEventFunc((int)eSanguoEvent.SE_RedeemGoods, OnRedeemGoods);
        MessageDispatcher.Instance().RegeditEventFunc((int)eSanguoEvent.SE_BuyGameMoneyGoods, OnBuyGameMoney);
        MessageDispatcher.Instance().RegeditMsgFunc((int)SGDSerializeType.SGDSLT_WEAPON_LOTTERY, OnWeaponLottery);
        MessageDispatcher.Instance().RegeditEventFunc((int)eSanguoEvent.SE_PaySuccess, OnPaySuccess);
    }

    public void Exit()
    {
        MessageDispatcher.Instance().UnRegeditMsgFunc((int)CommunicationGTPS.GC_RLT_BUY_GOODS, OnRLTBuyMoney);
        MessageDispatcher.Instance().UnRegeditEventFunc((int)eSanguoEvent.SE_ShopOneGoodsBought, OnBuyOneGood);
        MessageDispatcher.Instance().UnRegeditEventFunc((int)eSanguoEvent.SE_RedeemGoods, OnRedeemGoods);
        MessageDispatcher.Instance().UnRegeditEventFunc((int)eSanguoEvent.SE_BuyGameMoneyGoods, OnBuyGameMoney);
        MessageDispatcher.Instance().UnRegeditMsgFunc((int)SGDSerializeType.SGDSLT_WEAPON_LOTTERY, OnWeaponLottery);
    }
    
	/// <summary>
	/// Drops the request without a message when id or count is not positive. For any id but 9999,
	/// it also drops it when the table item is missing, when outside the editor the item's platform
	/// type differs from the SDK type, or when the total is not positive. The total is the item
	/// value times count, e.g. 6 × 2 = 12. Id 9999 skips the lookup and sends platform money 0.
	/// </summary>
	public void SendBuyMoneyReq (int iGoodsID, int iCount, string strNote)
	{		
		if (iCount <= 0 || iGoodsID <= 0)
			return;

		int iPlatformMoney = 0;
		if (iGoodsID != 9999)
		{
			CSVShopMoney.Item kItem = CSVShopMoney.Instance().GetItem (iGoodsID);
			if (null == kItem)
			{
				return;
			}

			if (!Application.isEditor && kItem.nPlatformType != (int)Singleton<SdkInterface>.Instance().Data.SdkType)
				return;

			iPlatformMoney = kItem.nPlatformMoneyValue * iCount;

			if (iPlatformMoney <= 0)
				return;
		}

		CSReqBuyGoods kMsg = new CSReqBuyGoods ();

		kMsg.iGoodsId = iGoodsID;
		kMsg.iGoodsCount = iCount;
		kMsg.iPlatformMoney = iPlatformMoney;
		// Platform type and zone are read from SDK data at send time, not from the table item.
		kMsg.iPlatformType = (int)Singleton<SdkInterface>.Instance().Data.SdkType;
		kMsg.iZoneID = Singleton<SdkInterface> .Instance ().Data.ZoneId;
		kMsg.strNote = strNote;
		Game.Instance().GetNetMsgSender().Send (kMsg, protocol.game.ProtocolType.MG_CG_REQ_BUY);
	}

	//服务器返回购买请求
	public void OnRLTBuyMoney (int iMsgType, System.IO.MemoryStream kStream)
	{
		// A stream that fails to deserialize ends the handler without a notice.
		SCRltBuyGoods kMsg = NetReciever.m_kSerializer.Deserialize (kStream, null, typeof(SCRltBuyGoods)) as SCRltBuyGoods;

		if (null == kMsg)
			return;
		Debug.Log("OnRLTBuyMoney " + "iPlatformMoney " + kMsg.iPlatformMoney + " strCooOrderSerial " + kMsg.strCooOrderSerial + " iGoodsId "  + kMsg.iGoodsId + " PlayerID " + PlayerData.Instance().GetPlayerID() + " ZoneId " + Singleton<SdkInterface> .Instance ().Data.ZoneId);
		// Only the immediately previous serial is compared, so a serial seen earlier can pass
		// again once a different one has arrived in between.
		if (m_strLastCode == kMsg.strCooOrderSerial)
		{
			return;
		}
		m_strLastCode = kMsg.strCooOrderSerial;

		int operaterId = -1;
		string goodsName = string.Empty;

		//开启订单
		if (kMsg.iGoodsId != 9999)
		{
			CSVShopMoney.Item kItem = CSVShopMoney.Instance().GetItem(kMsg.iGoodsId);
			if (null == kItem)
			{
				return;
			}
			operaterId = kItem.nOperaterID;
			goodsName = kItem.sGoodsName;

			// The goods id's last decimal digit selects a tracking method: a digit of 1–5 maps to
			// SdkExtensionMethod 51–55, e.g. id 23 gives digit 3 and n = 53. Each method is called
			// only while ConfigSystem reports it as not yet tracked, then marked as tracked;
			// TrackUserPurchase follows the same rule. Digits 0 and 6–9 skip both calls.
			int moneyRes = kMsg.iGoodsId%10;
			if (moneyRes > 0 && moneyRes <= 5)
			{
				int n = 51 + moneyRes - 1;
				if (Singleton<ConfigSystem>.Instance ().isFirstTrack ((SdkExtensionMethod)n))
				{
					Singleton<SdkInterface>.Instance ().CallSdkMethod ((SdkExtensionMethod)n);
					Singleton<ConfigSystem>.Instance ().SetValuesAfterTrack ((SdkExtensionMethod)n);
				}
				if (Singleton<ConfigSystem>.Instance ().isFirstTrack (SdkExtensionMethod.TrackUserPurchase))
				{
					Singleton<SdkInterface>.Instance ().CallSdkMethod (SdkExtensionMethod.TrackUserPurchase);
					Singleton<ConfigSystem>.Instance ().SetValuesAfterTrack (SdkExtensionMethod.TrackUserPurchase);
				}
			}
		}

		// For id 9999 the order goes out with operater id -1 and an empty goods name.
		Singleton<SdkInterface>.Instance().OrderGoods(kMsg.strCooOrderSerial, kMsg.iPlatformMoney, kMsg.iGoodsId.ToString(), operaterId, goodsName, PlayerData.Instance().GetPlayerID().ToString());
	}
	
	/// <summary>
	/// Replaces the list with the ids stored under DTI_ShopGameGoods. A null param list leaves it
	/// empty, and missing data leaves it untouched.
	/// </summary>
	public void OnBuyGameGoodsUpdate ()
	{
		GameEvent kShopGoods = PlayerData.Instance ().GetDataObject<GameEvent> (DataTypeIndex.DTI_ShopGameGoods);
		
		if (null == kShopGoods)
		{
			return;
		}
		m_lUsedGoods.Clear ();
		if (null != kShopGoods.intparam)
		{
			foreach (int iGoodsId in kShopGoods.intparam)
			{
				m_lUsedGoods.Add (iGoodsId);
			}
		}
	}
	
	/// <summary>
	/// Event int params are [goods id, shop type]; an event with fewer than two params is ignored.
	/// </summary>
	private void OnBuyOneGood ()
	{
		GameEvent kEvent = PlayerData.Instance ().GetGameEvent ();
		if (null == kEvent)
			return;

		if (kEvent.eventtype != (int)eSanguoEvent.SE_ShopOneGoodsBought && kEvent.intparam.Count > 0)
			return;
		
		if (kEvent.intparam.Count < 2)
			return;
		
		m_nShopGoodsType = kEvent.intparam [1];
		
		GameEvent kShopGoods = PlayerData.Instance ().GetDataObject<GameEvent> (DataTypeIndex.DTI_ShopGameGoods);
		if (null == kShopGoods.intparam)
		{
			kShopGoods.intparam = new List<int> ();
		}
		// Only an id not yet recorded is added to the shared player-data list. For shop types
		// other than ESST_SHOP_MONEY, the id also goes into m_lUsedGoods and the data is stored
		// back and marked dirty. Money-shop goods stay buyable again locally.
		if (!kShopGoods.intparam.Contains (kEvent.intparam [0]))
		{
			kShopGoods.intparam.Add (kEvent.intparam [0]);
			// 金币商店,可以购买多次(！= 4金币商店)
			if (m_nShopGoodsType != (int)ESubSubType.ESST_SHOP_MONEY)
			{
				m_lUsedGoods.Add (kEvent.intparam [0]);
				PlayerData.Instance ().SetDataObject (DataTypeIndex.DTI_ShopGameGoods, kShopGoods);
				PlayerData.Instance ().IncreaseDirtyFlag (DataTypeIndex.DTI_ShopGameGoods);
			}
		}
		
		string strText = null;
		
		// A positive first param shows success; zero or negative shows failure.
		if(kEvent.intparam[0] > 0)
		{
			strText = ConstString.BuySuccess;
		}
		else
		{
			strText = ConstString.BuyFail;
		}
		SYSInfoSystem.Instance().AddUIMessageNotice(strText);
	}
	
	public List<int> GetUsedGoods ()
	{
		return m_lUsedGoods;
	}
	
	private void OnRedeemGoods ()
	{
		GameEvent kEvent = PlayerData.Instance ().GetGameEvent ();

		if (null == kEvent)
			return;

		if (kEvent.eventtype != (int)eSanguoEvent.SE_RedeemGoods && kEvent.intparam.Count > 0)
			return;

		string strText = null;
		int num = kEvent.intparam [0];
		
		// Any state other than success or already-used shows the same text as a wrong code.
		switch (num)
		{
		case (int)eHttpRedeemState.eHRS_Success:
			strText = ConstString.ExchangeSuccess;
			break;
		case (int)eHttpRedeemState.eHRS_Already_Used:
			strText = ConstString.UsedAlready;
			break;
		case (int)eHttpRedeemState.eHRS_Error_Code:
			strText = ConstString.VerificationCodeError;
			break;
		default:
			strText = ConstString.VerificationCodeError;
			break;
		}
		
		SYSInfoSystem.Instance().AddUIMessageNotice(strText);
	}
	
	private void OnBuyGameMoney ()
	{
		GameEvent kEvent = PlayerData.Instance ().GetGameEvent ();
		if (null == kEvent)
			return;
		
		if (kEvent.eventtype != (int)eSanguoEvent.SE_BuyGameMoneyGoods && kEvent.intparam.Count > 0)
			return;
		
		string strText = null;
		
		// As in OnBuyOneGood, the sign of the first param picks the notice, prefixed with the
		// money text.
		if(kEvent.intparam[0] > 0)
		{
			strText = ConstString.Money + ConstString.BuySuccess;
		}
		else
		{
			strText = ConstString.Money + ConstString.BuyFail;
		}
		SYSInfoSystem.Instance().AddUIMessageNotice(strText);
	}
	
	private void OnWeaponLottery (int iMsgType, System.IO.MemoryStream kStream)
	{
		GameEvent kMsg = NetReciever.m_kSerializer.Deserialize (kStream, null, typeof(GameEvent)) as GameEvent;

		if (null == kMsg || null == kMsg.intparam)
			return;
		// The maximum of Random.Range for ints is exclusive, so the start falls in 0..Count-1;
		// with an empty param list it is 0 and the list ends empty. Example: params [7,8,9] with
		// start 1 yield [8,9,7].
		int index = UnityEngine.Random.Range (0, kMsg.intparam.Count);
		int iIndex = 0;
		m_lLotteryWeapons.Clear ();
		for (int i = 0; i < kMsg.intparam.Count; i++)
		{
			iIndex = (index + i) % kMsg.intparam.Count;
			m_lLotteryWeapons.Add (kMsg.intparam [iIndex]);
		}
	}
	
	public List<int> GetWeaponList ()
	{
		return m_lLotteryWeapons;
	}
	
	public void ClearWeaponList ()
	{
		m_lLotteryWeapons.Clear ();
	}

	private void OnPaySuccess ()
	{
		GameEvent kEvent = PlayerData.Instance ().GetGameEvent ();
		if (null == kEvent)
			return;
		
		if (kEvent.eventtype != (int)eSanguoEvent.SE_PaySuccess && kEvent.strparam.Count > 0)
			return;

		// Passes the first string param to the SDK's pay statistics method.
		Singleton<SdkInterface>.Instance().CallSdkMethod(SdkExtensionMethod.FlGamePayStatistics, kEvent.strparam[0]);
	}
}
