/*
 * Orders card guids by whether each is the commander of a troop in the player's troop data.
 * Compare scans all troops for both guids and returns false when both or neither command one.
 * Otherwise it returns true, with bCanSwap set when the back card belongs in front for the chosen
 * mode.
 */
using sanguoprotocol;

public class CardTroopComparer : ICardComparer
{
    public CardTroopComparer(TROOP_SORT_TYPE eTST)
    {
        m_eTST = eTST;
    }

    public bool Compare(int nFrontGuid, int nBackGuid, ref bool bCanSwap)
    {
        bool bFrontInTroop = false;
        bool bBackInTroop = false;

        SCDataTroops kTroopData = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);

        // Only the commander slot is checked, and the troops are scanned again on every
        // comparison.
        foreach (SCDataTroops.OneTroop kOneTroop in kTroopData.troops)
        {
            if (kOneTroop.commandercardguid == nFrontGuid)
            {
                bFrontInTroop = true;
            }

            if (kOneTroop.commandercardguid == nBackGuid)
            {
                bBackInTroop = true;
            }
        }

        if (bFrontInTroop == bBackInTroop)
        {
            return false;
        }

        // e.g. in-troop-front with the front card free and the back card commanding a troop swaps.
        if ((!bBackInTroop && m_eTST == TROOP_SORT_TYPE.TST_NOT_IN_TROOP_FRONT) ||
           (bBackInTroop && m_eTST == TROOP_SORT_TYPE.TST_IN_TROOP_FORNT))
        {
            bCanSwap = true;
        }
        else
        {
            bCanSwap = false;
        }

        return true;
    }

    public enum TROOP_SORT_TYPE
    {
        TST_IN_TROOP_FORNT = 0,
        TST_NOT_IN_TROOP_FRONT
    };

    private TROOP_SORT_TYPE m_eTST = TROOP_SORT_TYPE.TST_IN_TROOP_FORNT;
}
