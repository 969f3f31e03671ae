using UnityEngine;

/// <summary>
/// One equipment of the level's opponent on the formation screen, placed at its position with its
/// description.
/// </summary>
public class UIOpponentEquipmentItem : MonoBehaviour
{
    public UILabel m_kLabelDesc;

    public void Init(CSVLevelEquipmentInfo.Item kItem)
    {
        transform.localPosition = new Vector3(kItem.fPosX, kItem.fPosY, transform.localPosition.z);
        m_kLabelDesc.text = kItem.strDes;
        gameObject.SetActive(true);
    }
}
