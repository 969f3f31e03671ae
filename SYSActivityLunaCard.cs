/*
 * Maps each SDK platform type to a luna-card shop good and sends the buy request for the running
 * platform's good. InitEx fills the map from the pipe-separated good ids in the activity row.
 * RequestBuyLunaCard finds this activity's luna-card record in player data and checks the buy
 * window and paid flag. It then resolves the good through GetGoodID and goodIdFromSDKType, so
 * InitEx must have run for a purchase to find a good.
 */
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using sanguoprotocol;
using System;

public class SYSActivityLunaCard : SYSAcivityBase
{
#region member vaiables
    /// <summary>
    /// Keyed by the good's platform type; the first good listed for a type wins.
    /// </summary>
    private Dictionary<int, int> dSDKTypeToGoodID = new Dictionary<int, int>();
#endregion

    public SYSActivityLunaCard()
    {
    }
#region member functions
    public override bool InitEx(CSVActivity.Item rItem)
    {
        // parm1: shopping good id list
        string[] goodIDs = rItem.strParam1.Split(new char[] { '|' });
        for (int i = 0; i < goodIDs.Length; ++i)
        {
            int nGoodID = 0;
            // A non-numeric entry makes InitEx return false at once, but goods added before it
            // stay in the map; for "101|x", good 101 is mapped and the result is false.
            if (!int.TryParse(goodIDs[i], out nGoodID))
            {
                return false;
            }
            CSVShopMoney.Item good = CSVShopMoney.Instance().GetItem(nGoodID);
            if (null == good)
            {
                return false;
            }
            // Only goods flagged with iIsLunaCard == 1 are accepted; any other good aborts
            // initialization.
            if (good.iIsLunaCard != 1)
            {
                return false;
            }
            // For "101|102" where both goods have platform type 3, 101 is kept and 102 is only
            // logged.
            if (false == dSDKTypeToGoodID.ContainsKey(good.nPlatformType))
            {
                dSDKTypeToGoodID.Add(good.nPlatformType, nGoodID);
            }
            else
            {
                Debug.Log("Luna card channel type  duplicate: " + good.nPlatformType);
            }
        }

        return true;
    }



    public void RequestBuyLunaCard()
    {
        SCLunaCardAsset data = PlayerData.Instance().GetDataObject<SCLunaCardAsset>(DataTypeIndex.DTI_LunaCardAsset);
        if (null == data)
        {
            return;
        }
        SCLunaCardData LunaCard = null;
        // Picks the record whose activity id equals this activity's id; if none matches, nothing
        // is requested.
        foreach (SCLunaCardData item in data.kLunaCardDatas)
        {
            if (item.iActivityID == m_iAcivityID)
            {
                LunaCard = item;
                break;
            }
        }
        if (null == LunaCard)
        {
            return;
        }

        UInt64 sTime = Singleton<UT_TimeSystem>.Instance().GetServerTime();
        // Reaching the end time exactly already counts as outside the buy period.
        if ((long)sTime >= LunaCard.iBuyEndTime)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.out_of_buy_period);
            return;
        }
        // A card already paid for blocks another purchase.
        if (LunaCard.bPaid)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.luna_card_in_cd);
            return;
        }

        // Resolves to 0 when the current platform type has no mapped good.
        int nGoodID = GetGoodID();
        Singleton<SYSMsgWaitSystem>.Instance().DisableScreenWaitForMsg((int)MessageName.MN_RefreshShoppingInfo, 0, 5.0f);
        Singleton<SYSShopSystem>.Instance().SendBuyMoneyReq(nGoodID, 1, "LunaCard");
    }

    public int GetGoodID()
    {
        int sdkType = (int)Singleton<SdkInterface>.Instance().Data.SdkType;
        int goodID = goodIdFromSDKType(sdkType);
        return goodID;
    }

    public int goodIdFromSDKType(int iSDKType)
    {
        int goodID = 0;
        // On a miss TryGetValue leaves goodID at 0, which is what callers receive.
        this.dSDKTypeToGoodID.TryGetValue(iSDKType, out goodID);
        return goodID;
    }


#endregion
}
