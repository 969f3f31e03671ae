using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

/// <summary>
/// Result panel of a level repeat (message 105): the name of the card each battle gave, and of
/// the weapon it dropped if any, one line a battle.
/// </summary>
public class UITuituRepeatBattleResult : MonoBehaviour
{
    public UILabel m_kLabResult;
    public GameObject m_kBtnConfirm;

    void Start()
    {
        UIEventListener.Get(m_kBtnConfirm).onClick += OnConfirm;
    }

    public void SetShow()
    {
        RepeatBattleResultList kList = PlayerData.Instance().GetDataObject<RepeatBattleResultList>(DataTypeIndex.DTI_BattleResultAsset);
        List<string> kLines = new List<string>();
        if (kList != null && kList.kResult != null)
        {
            foreach (RepeatBattleResult kResult in kList.kResult)
            {
                CSVCard.Item kCard = CSVCard.Instance().GetItem(kResult.iCardID);
                string strLine = (kCard != null) ? kCard.strName : string.Empty;
                CSVMagicWeapon.Item kWeapon = CSVMagicWeapon.Instance().GetItem(kResult.iWeaponID);
                if (kWeapon != null)
                {
                    strLine += "  " + kWeapon.strName;
                }
                kLines.Add(strLine);
            }
        }
        m_kLabResult.text = string.Join("\n", kLines.ToArray());
    }

    private void OnConfirm(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
