/*
 * Orders card guids by whether each fills any of four retinue slots in a troop of the player's
 * troop data; the commander slot is not checked. Compare scans every troop for both guids and
 * returns false when both or neither are found. Otherwise it returns true, with bCanSwap set when
 * the back card belongs in front for the chosen mode.
 */
using sanguoprotocol;

public class CardRetinueComparer : ICardComparer
{
    public CardRetinueComparer(RETINUE_SORT_TYPE eRST)
    {
        m_eRST = eRST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        bool bFrontInTroop = false;
        bool bBackInTroop = false;

        SCDataTroops kTroopData = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

        // The troops are scanned again on every comparison, and a guid matched in any slot of any
        // troop counts as being in a retinue.
        foreach (SCDataTroops.OneTroop kOneTroop in kTroopData.troops)
        {
            if (kOneTroop.fujiangcardguid == nFrontGuid)
            {
                bFrontInTroop = true;
            }

            if (kOneTroop.fujiangcardguid == nBackGuid)
            {
                bBackInTroop = true;
            }

            if (kOneTroop.junshicardguid == nFrontGuid)
            {
                bFrontInTroop = true;
            }

            if (kOneTroop.junshicardguid == nBackGuid)
            {
                bBackInTroop = true;
            }

            if (kOneTroop.xianfengcardguid == nFrontGuid)
            {
                bFrontInTroop = true;
            }

            if (kOneTroop.xianfengcardguid == nBackGuid)
            {
                bBackInTroop = true;
            }

            if (kOneTroop.shinvcardguid == nFrontGuid)
            {
                bFrontInTroop = true;
            }

            if (kOneTroop.shinvcardguid == nBackGuid)
            {
                bBackInTroop = true;
            }
        }

        // Ties return false and leave bCanSwap as the caller set it.
        if (bFrontInTroop == bBackInTroop)
        {
            return false;
        }

        // Swap only when the back card holds the preferred state, e.g. in-retinue-front with the
        // front card free and the back card in a slot swaps.
        if ((!bBackInTroop && m_eRST == RETINUE_SORT_TYPE.RST_NOT_IN_RETINUE_FRONT) ||
           (bBackInTroop && m_eRST == RETINUE_SORT_TYPE.RST_IN_RETINUE_FORNT))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum RETINUE_SORT_TYPE
    {
        RST_IN_RETINUE_FORNT = 0,
        RST_NOT_IN_RETINUE_FRONT
    };

    private RETINUE_SORT_TYPE m_eRST = RETINUE_SORT_TYPE.RST_IN_RETINUE_FORNT;
}
