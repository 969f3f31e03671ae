/*
 * Tracks which recharge tiers (dangwei ids listed in the activity row) still grant a rebate.
 * InitEx stores the tier ids in config order. CanRechargeBack maps a shop good to its tier through
 * nOperaterID, finds that tier's position in the stored list and reads the bit at that position
 * from the first byte of the player's rebate flags. JoinIn only opens the shop screen.
 */
using UnityEngine;
using sanguoprotocol;

// 充值返利活動
public class SYSActivityNormalRechargeBack : SYSAcivityBase {
#region member variables
    /// <summary>
    /// Eight slots, one per bit of the single flag byte read in CanRechargeBack.
    /// </summary>
    private const int MAX_FLAG_NUM = 8;
    int m_nGoodIDCount = 0;
    int[] m_indexFromdangweiID = new int[MAX_FLAG_NUM];
#endregion

    // member functions
#region menber func
    public SYSActivityNormalRechargeBack()
    {

    }

	// init once only  (after configure ready)
    public override bool InitEx(CSVActivity.Item rItem)
    {
        if (null == rItem)
        {
            return false;
        }

        // parm1: shopping money csv id list
        string[] goodIDs = rItem.strParam1.Split(new char[] { '|' });
        int nIDListIndex = 0;
        foreach (string idstr in goodIDs)  // dangweiID 列表
        {
            int goodID = -1;
            // On a parse failure TryParse sets goodID to 0, so the -1 default never survives; the
            // bad entry still takes a slot.
            int.TryParse(idstr, out goodID);
            m_indexFromdangweiID[nIDListIndex] = goodID;      // 充值对应的档位
            ++nIDListIndex;
        }

        // Counts every entry, parsed or not; lookups scan only this many slots.
        m_nGoodIDCount = nIDListIndex;

        return true;
    }

    public override bool JoinIn()
    {
        Singleton<UIManager>.Instance().ShowUI(FULLSCREENUI.UI_SHOP);
        return true;
    }

    public bool CanRechargeBack(int goodID)
    {
        int nBit = -1;
        SCRechargeBackAsset rechargeBack = PlayerData.Instance().GetDataObject<SCRechargeBackAsset>(DataTypeIndex.DTI_RechargeBackAsset);
        if (null == rechargeBack)
        {
            return false;
        }
        // Only the first flag byte is read, so only list positions 0 to 7 map to bits.
        byte flagByte = rechargeBack.bitFlag[0];  
        nBit = _indexFromgoodID(goodID);
        return BitOperator.GetBitFlag(flagByte, nBit);
    }

    // index means -1: not found valid dangweiID
    private int _indexFromgoodID(int goodID)
    {
        CSVShopMoney.Item good = CSVShopMoney.Instance().GetItem(goodID);
        if (null == good)
        {
            return -1;
        }
        int dangweiID = good.nOperaterID;
        // With the list "11|12|13" and a good whose nOperaterID is 12, the loop returns 1, so bit
        // 1 is checked.
        for (int index = 0; index < m_nGoodIDCount; ++index)
        {
            if (m_indexFromdangweiID[index] == dangweiID)
            {
                return index;
            }
        }

        return -1;
    }
#endregion
}
