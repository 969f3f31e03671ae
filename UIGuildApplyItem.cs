/*
 * Fills one applicant row and sends the approval request for that player. The list panel calls
 * SetParam with the applicant data. SetParam sets the labels, attaches a portrait and stores the
 * player id used by the button. The row becomes active only at the end of SetParam.
 */
using UnityEngine;
using ProtoBuf;

public class UIGuildApplyItem : MonoBehaviour
{
    #region Fields
    public UILabel m_LabName;
    public UILabel m_LabZhanli;
    public UILabel m_LabContrible;
    public GameObject m_kButton;

    public uint m_nPlayerID = 0;
    /// <summary>
    /// Local position of the portrait inside the row.
    /// </summary>
    Vector3 vPos = new Vector3(-197f, 148f, -3f);
    bool nApplyFlag = false;
 
    #endregion

    #region
    void Start()
    {
        UIEventListener.Get(m_kButton).onClick += OnRatifyPlayer;
    }


    public void SetParam(sanguoprotocol.GuildApplicantInfo kInfo)
    {
        m_LabName.text = kInfo.name;
        m_LabContrible.text = ConstString.UI_Guild_TotalContribute + ": " + kInfo.total_contribution.ToString();
        CSVZhanliLevel.Item cfg = CSVZhanliLevel.Instance().GetItem((int)kInfo.level);
        // If the level has no table row, SetParam returns before the row is activated, so the row
        // stays hidden and m_nPlayerID keeps its old value.
        if (cfg == null)
        {
            return;
        }
        m_LabZhanli.text = cfg.strTitle;

        UIPortraitById kCardFaceImage = UICardFactory.GetUIPortraitById();
        kCardFaceImage.SetId((int)kInfo.friend_warrior);
        kCardFaceImage.gameObject.transform.parent = gameObject.transform;
        kCardFaceImage.gameObject.transform.localScale = Vector3.one;
        kCardFaceImage.gameObject.transform.localPosition = vPos;
        kCardFaceImage.gameObject.SetActive(true);

        m_nPlayerID = kInfo.uid;

        gameObject.SetActive(true);
    }

    public void OnRatifyPlayer(GameObject kGo)
    {
        // The first press relabels the button and sends the approval. Any later press on the same
        // row only shows a notice.
        if (!nApplyFlag)
        {
            nApplyFlag = true;
            m_kButton.GetComponentInChildren<UILabel>().text = ConstString.UI_Guild_Apply_Passed;
            Singleton<SYSGuild>.Instance().OnRatifyPlayer(m_nPlayerID);
        }
        else
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.UI_Guild_PassedAlready);
            return;
        }
    }
    #endregion

}
