using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Adventure screen: shows the adventure's title and what it gave; OK closes it, which tells the
/// adventure system the adventure is over.
/// </summary>
public class UIAdventure : MonoBehaviour
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabReward;
    public GameObject m_kBtnOK;

    private SCAdventureResult m_kResult;

    void Start()
    {
        UIEventListener.Get(m_kBtnOK).onClick += OnOK;
    }

    public void RunAdventure(SCAdventureResult kResult)
    {
        m_kResult = kResult;
        CSVAdventure.Item kItem = CSVAdventure.Instance().GetItem(kResult.nAdventureID);
        m_kLabTitle.text = (kItem != null) ? kItem.strTitle : string.Empty;

        // A big adventure names the reward slots it gave; the others have one reward.
        List<string> kLines = new List<string>();
        if (kItem != null && kItem.nSize == (int)EAdventureSizeTpye.AST_Big)
        {
            foreach (int nIndex in kResult.nAdventureResultList)
            {
                if (SYSAdventureSystem.BigAdventureValid(kResult.nAdventureID, nIndex))
                    kLines.Add(SYSAdventureSystem.GetShowRewardDesc(kResult.nAdventureID, nIndex, false));
            }
        }
        else if (kItem != null)
        {
            kLines.Add(SYSAdventureSystem.GetShowRewardDesc(kResult.nAdventureID, 0, false));
        }
        m_kLabReward.text = string.Join("\n", kLines.ToArray());
    }

    void OnOK(GameObject go)
    {
        Singleton<UIManager>.Instance().CloseAdventureUI(m_kResult);
    }
}
