/*
 * Keeps only guids that command a troop in the player's troop data and whose card skill needs less
 * morale than the set value plus 0.1, and removes all others in place. SetMorale should be called
 * before RunFilter, since the threshold otherwise stays 0.
 */
using System.Collections.Generic;
using sanguoprotocol;

public class CardDefenceTroopFilter : ICardFilter
{
    public CardDefenceTroopFilter()
    {
    }

    public void SetMorale(float fMorale)
    {
        m_fMorale = fMorale;
    }

    public void RunFilter(ref List<int> kCardList)
    {
        kCardList.RemoveAll(Remove);
    }

    private bool Remove(int nGuid)
    {
        SCDataTroops kTroopData = PlayerData.Instance().GetDataObject<SCDataTroops>(DataTypeIndex.DTI_Troops);
        foreach (var oneTroop in kTroopData.troops)
        {
            if (nGuid == oneTroop.commandercardguid)
            {
                Card kCard = SYSCardSystem.Instance().FindOneCard(nGuid);
                if (kCard != null)
                {
                    SYSBattleSystem.CSVSkillItem kSkillItem = SYSBattleSystem.Instance().GetCSVSkill(kCard.SkillId());
                    // The 0.1 margin lets a skill needing exactly the set morale pass, e.g. morale
                    // 3 keeps a skill needing 3.
                    if (kSkillItem.fNeedMorale < m_fMorale + 0.1f)
                    {
                        return false;
                    }
                }
            }
        }

        // Guids that command no troop, or whose card is missing, are removed.
        return true;
    }

    private float m_fMorale;
}
