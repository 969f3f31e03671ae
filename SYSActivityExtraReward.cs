/*
 * Reads lot types and a reward type, amount and lot count from an activity table row, and answers
 * whether a given lot type is active. It ignores server info and events.
 */
using System.Collections.Generic;
using UnityEngine;

public class SYSActivityExtraReward : SYSAcivityBase
{
    private int m_nRewardType;
    private int m_nRewardNum;
    private int m_nLotCount;
    private List<int> m_LotType = new List<int>();
    public SYSActivityExtraReward()
    {

    }

    public override bool InitEx(CSVActivity.Item rItem)
    {
        // Each of nParam2 to nParam8 that is nonzero joins m_LotType in that order, so zero marks
        // an empty slot and can never be reported active.
        if( rItem.nParam2 != 0)
        {
            m_LotType.Add(rItem.nParam2);
        }
        if( rItem.nParam3 != 0)
        {
            m_LotType.Add(rItem.nParam3);
        }
        if( rItem.nParam4 != 0)
        {
            m_LotType.Add(rItem.nParam4);
        }
        if( rItem.nParam5 != 0)
        {
            m_LotType.Add(rItem.nParam5);
        }
        if( rItem.nParam6 != 0)
        {
            m_LotType.Add(rItem.nParam6);
        }
        if( rItem.nParam7 != 0)
        {
            m_LotType.Add(rItem.nParam7);
        }
        if (rItem.nParam8 != 0)
        {
            m_LotType.Add(rItem.nParam8);
        }
        m_nRewardType = rItem.nParam9;
        m_nRewardNum = rItem.nParam10;
        m_nLotCount = rItem.nParam1;
        return true;
    }

    public override bool SetInfo(sanguoprotocol.ActivityInfoData rItem)
    {
        return true;
    }

    public override void OnAcivityEvent(sanguoprotocol.GameEvent kGameEvent)
    {

    }

    public int GetLotTypeState(int index)
    {
        // Linear search over the configured types. For example, with nParam2 = 3 and nParam5 = 7
        // the list is {3, 7}, so index 7 returns 1 and index 4 returns 0.
        for( int i = 0; i < m_LotType.Count; ++i )
        {
            // 1 仍然开启 0不开启
            if( index == m_LotType[i] )
            {
                return 1;
            }            
        }       
        return 0;
    }

    public int GetRewardType()
    {
        return m_nRewardType;
    }
    public int GetRewardNum()
    {
        return m_nRewardNum;
    }
    public int GetLotCount()
    {
        return m_nLotCount;
    }
};
