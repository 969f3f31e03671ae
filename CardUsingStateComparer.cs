/*
 * Orders card guids by using state, which the constructor computes once into a guid-to-state map.
 * It walks the troop data for indexes 0 to 2 from SYSBuduiSystem and records the state
 * CardUsingState reports for each of the five slot guids. It then marks the three resource
 * production guids as CUS_ResProduce. When a guid is recorded more than once the smallest enum
 * value is kept, and guids missing from the map compare as CUS_Free. The map reflects troop and
 * resource data as it stood at construction.
 */
using System.Collections.Generic;
using sanguoprotocol;

public class CardUsingStateComparer : ICardComparer
{
    public CardUsingStateComparer(USING_SORT_TYPE eUST)
    {
        m_eUST = eUST;
        // Three troop sets are read, and a null set is skipped.
        for (int i = 0; i < 3; i++)
        {
            SCDataTroops kTroopData = SYSBuduiSystem.Instance().GetTroopData(i);

            if (null != kTroopData)
            {
                for (int nTroopPos = 0; nTroopPos < kTroopData.troops.Count; nTroopPos++)
                {
                    SCDataTroops.OneTroop kOneTroop = kTroopData.troops[nTroopPos];
                    if (kOneTroop != null)
                    {
                        addUsingState(kOneTroop.commandercardguid, SYSCardSystem.Instance().CardUsingState(kOneTroop.commandercardguid, false));
                        addUsingState(kOneTroop.xianfengcardguid, SYSCardSystem.Instance().CardUsingState(kOneTroop.xianfengcardguid, false));
                        addUsingState(kOneTroop.junshicardguid, SYSCardSystem.Instance().CardUsingState(kOneTroop.junshicardguid, false));
                        addUsingState(kOneTroop.fujiangcardguid, SYSCardSystem.Instance().CardUsingState(kOneTroop.fujiangcardguid, false));
                        addUsingState(kOneTroop.shinvcardguid, SYSCardSystem.Instance().CardUsingState(kOneTroop.shinvcardguid, false));
                    }
                }
            }
        }

        SCResourceProduceAsset kResAsset = PlayerData.Instance().GetDataObject<SCResourceProduceAsset>(DataTypeIndex.DTI_Res);
        if(null != kResAsset)
        {
            addUsingState(kResAsset.giud1, ECardUsingState.CUS_ResProduce);
            addUsingState(kResAsset.giud2, ECardUsingState.CUS_ResProduce);
            addUsingState(kResAsset.giud3, ECardUsingState.CUS_ResProduce);
        }
    }


    private void addUsingState(int iCardID, ECardUsingState eState)
    {
        // Empty slots hold INVALID_GUID, so they are never recorded.
        if (iCardID == SYSCardSystem.INVALID_GUID)
        {
            return ;
        }

        if (!m_kUsingState.ContainsKey(iCardID))
        {
            m_kUsingState.Add(iCardID, eState);
        }

        // Keeps the smallest state across repeated entries, so the order in which slots and
        // resources are visited does not change the result.
        if (eState < m_kUsingState[iCardID])
        {
            m_kUsingState[iCardID] = eState;
        }
    }

    private ECardUsingState GetUsingState(int nGuid)
    {
        if (m_kUsingState.ContainsKey(nGuid))
        {
            return m_kUsingState[nGuid];
        }
        
        // A guid found in no troop slot and no resource slot counts as free.
        return ECardUsingState.CUS_Free;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    { 
        ECardUsingState eFrontUsing = GetUsingState(nFrontGuid);
        ECardUsingState eBackUsing = GetUsingState(nBackGuid);

        // Equal states return false and leave bCanSwap unchanged.
        if (eFrontUsing == eBackUsing)
        {
            return false;
        }

        // Compares the enum's numeric values; in big-in-front mode a swap happens when the front
        // state is lower than the back one.
        if ((eFrontUsing > eBackUsing && m_eUST == USING_SORT_TYPE.UST_SML_IN_FRONT) ||
           (eFrontUsing < eBackUsing && m_eUST == USING_SORT_TYPE.UST_BIG_IN_FRONT))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum USING_SORT_TYPE
    {
        UST_BIG_IN_FRONT = 0,
        UST_SML_IN_FRONT
    };

    private USING_SORT_TYPE m_eUST = USING_SORT_TYPE.UST_BIG_IN_FRONT;

    private Dictionary<int, ECardUsingState> m_kUsingState = new Dictionary<int, ECardUsingState>();
}
