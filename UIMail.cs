/*
 * Runs the mail window. Start clones a pool of 90 list rows from a template and wires the close
 * and attachment buttons. Each frame, Update compares two PlayerData dirty counters with the last
 * seen values and rebuilds the list or the detail panel when one of them changes. Clicking a row
 * calls SetSelectMailID, which stores the id, sends a detail request and swaps to the detail
 * panel; when the detail data arrives, refreshDetail fills the texts and the attachment slots. An
 * attachment click passes capacity checks and a five-second throttle for each mail and slot before
 * a claim event is sent.
 */
using System;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;

public class UIMail : MonoBehaviour
{
    /// <summary>
    /// Key of m_dClickRecord; a struct's default equality compares both fields, so one mail and one
    /// slot share a single timestamp.
    /// </summary>
    struct ClickAffxRecord
    {
        public int mailID;
        public int index;
    }

    /// <summary>
    /// Mails beyond this count are sorted but never shown.
    /// </summary>
    private const int ms_nMaxMailItemCount = 90; //邮件数量预设值
    /// <summary>
    /// Attachment entry i of the mail data is always drawn in slot i, and clicks map back through
    /// the same index.
    /// </summary>
    private const int ms_nMaxMailAffixCount = 7;  //邮件附件数量预设值

    public GameObject m_kPanelList;
    public GameObject m_kPanelDetail;
    public GameObject m_kLine;
    public GameObject m_kGirdBase;
    public GameObject m_kBtnMailItemBase;
    public GameObject m_kCloseList;
    public GameObject m_kCloseDetail;
    public UILabel m_kLabDetailTitle;
    public UILabel m_kLabDetailText;
    public UILabel m_kLabDetailSender;

    /// <summary>
    /// Filled in Start; entries stay null where the cloned template has no UIMailItem.
    /// </summary>
    private UIMailItem[] m_kBtnMailItem = new UIMailItem[ms_nMaxMailItemCount];
    public GameObject[] m_kBtnMailAffix = new GameObject[ms_nMaxMailAffixCount];
    /// <summary>
    /// Stays 0 until a row is clicked; OnBtnAffix only sends a request when this is 0 or more.
    /// </summary>
    private int m_iSelectMailID;
    public GameObject m_kPanelAnimation;
    public int m_iAffixNumLimit = 99999999; //对邮件附件可显示的数量做一个上限，效果是如果附件的数量大于这个值就只显示这个值，目前要求是99999999

    /// <summary>
    /// Time.time of the last claim request for each mail and slot; entries are only added or
    /// updated here.
    /// </summary>
    private Dictionary<ClickAffxRecord, float> m_dClickRecord = new Dictionary<ClickAffxRecord, float>();

    void Start()
    {
        //绑定事件
        UIEventListener.Get(m_kCloseList).onClick += OnBtnCloseList;
        UIEventListener.Get(m_kCloseDetail).onClick += OnBtnCloseDetail;
        // Unassigned slots are skipped, so fewer than seven buttons may be wired.
        for (int i = 0; i < ms_nMaxMailAffixCount; ++i)
        {
            if (m_kBtnMailAffix[i] != null)
            {
                UIEventListener.Get(m_kBtnMailAffix[i]).onClick += OnBtnAffix;
            }
        }

        for (int i = 0; i < ms_nMaxMailItemCount; ++i)
        {
            // Each clone is parented under the grid object, and the grid lays them out.
            GameObject oGameObject = NGUITools.AddChild(m_kGirdBase.gameObject, m_kBtnMailItemBase);
            m_kBtnMailItem[i] = oGameObject.GetComponent<UIMailItem>();
            if (m_kBtnMailItem[i] != null)
            {
                // Gives the row a back-reference so its click can call SetSelectMailID.
                m_kBtnMailItem[i].Init(this, i);
                m_kBtnMailItem[i].gameObject.SetActive(false);
            }
        }
        // The template is hidden after cloning, so only the pooled copies appear.
        m_kBtnMailItemBase.SetActive(false);
    }

    /// <summary>
    /// Both flags start at 0, so if PlayerData's counter is also 0 nothing is drawn until it
    /// changes.
    /// </summary>
    int m_nDataDirtyflag = 0;
    int m_nDetailDataDirtyflag = 0;

    void Update()
    {
        //重新排列子物体     
        UIGrid kGrid = m_kGirdBase.GetComponent<UIGrid>();
        if (kGrid != null)
        {
            // Repositioned every frame, so rows shown or hidden this frame are laid out again.
            kGrid.Reposition();
        }

        int nDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MailAsset);
        if (m_nDataDirtyflag != nDirtyFlag)
        {
            m_nDataDirtyflag = nDirtyFlag;
            refreshUIList();
        }

        nDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MailDetailInfo);
        if (m_nDetailDataDirtyflag != nDirtyFlag)
        {
            m_nDetailDataDirtyflag = nDirtyFlag;
            refreshDetail();
        }
    }

    private void refreshUIList()
    {
        //刷新邮件列表
        for (int i = 0; i < ms_nMaxMailItemCount; ++i)
        {
            // All rows are hidden first, so rows past the current mail count do not keep older
            // contents.
            if (m_kBtnMailItem[i] != null)
            {
                m_kBtnMailItem[i].gameObject.SetActive(false);
            }
        }

        sanguoprotocol.MailBaseAesst rBaseAssetData = PlayerData.Instance().GetDataObject<sanguoprotocol.MailBaseAesst>(DataTypeIndex.DTI_MailAsset);

        if (null == rBaseAssetData)
            return;

        if (null == rBaseAssetData.kMailBaseAesst)
            return;

        // Sorts newest first by iReciveTime, in place on the PlayerData list itself; receive times
        // 5, 9, 7 end as 9, 7, 5.
        int nCount = rBaseAssetData.kMailBaseAesst.Count;
        //做冒泡排序
        for (int m = 0; m < nCount; m++)
        {
            for (int n = m + 1; n < nCount; n++)
            {
                if (rBaseAssetData.kMailBaseAesst[m].iReciveTime < rBaseAssetData.kMailBaseAesst[n].iReciveTime)
                {
                    sanguoprotocol.MailBaseData tT = rBaseAssetData.kMailBaseAesst[m];
                    rBaseAssetData.kMailBaseAesst[m] = rBaseAssetData.kMailBaseAesst[n];
                    rBaseAssetData.kMailBaseAesst[n] = tT;
                }
            }
        }

        //填入数据
        for (int i = 0; i < nCount && i < ms_nMaxMailItemCount; ++i)
        {
            // Null mail entries and missing rows leave that row hidden.
            if ((null != rBaseAssetData.kMailBaseAesst[i]) && (m_kBtnMailItem[i] != null))
            {
                m_kBtnMailItem[i].SetData(rBaseAssetData.kMailBaseAesst[i]);
                m_kBtnMailItem[i].gameObject.SetActive(true);
            }
        }

        //重新排列子物体     
        UIGrid kGrid = m_kGirdBase.GetComponent<UIGrid>();
        if (kGrid != null)
        {
            kGrid.Reposition();
        }

    }

    private void refreshDetail()
    {
        // Texts are cleared and slots hidden first, so an early return leaves an empty panel
        // rather than the previous mail.
        m_kLabDetailTitle.text = string.Empty;
        m_kLabDetailText.text = string.Empty;
        m_kLabDetailSender.text = string.Empty;
        for (int i = 0; i < ms_nMaxMailAffixCount; ++i)
        {
            if (m_kBtnMailAffix[i] != null)
            {
                m_kBtnMailAffix[i].SetActive(false);
            }
        }

        sanguoprotocol.MailBaseData rAssetData = PlayerData.Instance().GetDataObject<sanguoprotocol.MailBaseData>(DataTypeIndex.DTI_MailDetailInfo);

        if (null == rAssetData)
            return;

        //刷新
        CSVMail.Item pItem = CSVMail.Instance().GetItem(rAssetData.iTextID);
        // Without a CSVMail row for iTextID, even server-provided texts are not shown.
        if (pItem == null)
            return;

        // When the name, title and text strings are all empty, the table template is used;
        // otherwise the server text is shown with literal "\n" sequences turned into newlines.
        if (rAssetData.strName == string.Empty && rAssetData.strTitle == string.Empty && rAssetData.strText == string.Empty)
        {
            m_kLabDetailSender.text = pItem.strSendName;
            m_kLabDetailTitle.text = ConstString.MailText2 + pItem.strTitle;

            // The template is formatted with exactly three parameters, so fewer than three leaves
            // the body empty.
            if (rAssetData.iParam != null && rAssetData.iParam.Count > 2)
            {
                string strText = string.Format(pItem.strText, rAssetData.iParam[0], rAssetData.iParam[1], rAssetData.iParam[2]);
                m_kLabDetailText.text = strText;
            }
            else
            {
                m_kLabDetailText.text = string.Empty;
            }
        }
        else
        {
            m_kLabDetailSender.text = rAssetData.strName;
            m_kLabDetailTitle.text = ConstString.MailText2 + rAssetData.strTitle;
            m_kLabDetailText.text = rAssetData.strText.Replace("\\n", Environment.NewLine);
        }

        // The sender chosen above is wrapped in the MailText1 format in both branches.
        m_kLabDetailSender.text = string.Format(ConstString.MailText1, m_kLabDetailSender.text);

        if (null == rAssetData.kAffixData)
            return;

        //刷新附件
        int nCount = rAssetData.kAffixData.Count;
        for (int i = 0; i < nCount; ++i)
        {
            // Invalid entries are skipped, but their slot index is not reused, so gaps can appear
            // between shown slots.
            if (rAssetData.kAffixData[i].bValid == 0)
                continue;

            if (m_kBtnMailAffix[i] == null)
                continue;

            m_kBtnMailAffix[i].SetActive(true);

            // Each slot needs a child named "Tex_icon"; the lookup result is used without a check.
            GameObject iconNode = m_kBtnMailAffix[i].transform.Find("Tex_icon").gameObject;
            UIResIcon tmpIcon = iconNode.GetComponentInChildren<UIResIcon>();
            if (tmpIcon == null)
            {
                // The first refresh takes a resource icon from SYSInfoSystem and parents it under
                // the node; later refreshes find and reuse it.
                tmpIcon = SYSInfoSystem.Instance().GetResIcon();
                UIManager.AddChild(iconNode, tmpIcon.gameObject);
                tmpIcon.gameObject.SetActive(true);
            }
            if (tmpIcon != null)
            {
                tmpIcon.SetRes(rAssetData.kAffixData[i].iType, rAssetData.kAffixData[i].iAffixParam1);
                tmpIcon.SetEnable(!(rAssetData.kAffixData[i].bUsed == 1));
            }

            UILabel kLabel = m_kBtnMailAffix[i].GetComponentInChildren<UILabel>();
            if (kLabel != null)
            {
                kLabel.text = string.Empty;
                int iNum = rAssetData.kAffixData[i].iNum;
                // Counts above the limit show the bare limit without the "x" prefix; 5 shows as
                // "x5".
                if (iNum > m_iAffixNumLimit)
                {
                    kLabel.text = m_iAffixNumLimit.ToString();
                }
                else
                    kLabel.text = "x" + iNum.ToString();

                if (rAssetData.kAffixData[i].bUsed == 1)
                {
                    // Claimed attachments get a grey label and a disabled icon.
                    kLabel.color = new Color(0.5f, 0.5f, 0.5f);
                }
                else
                    kLabel.color = Color.white;

            }
            // The collider is turned off for claimed attachments, so they cannot be clicked again
            // until a refresh shows them unclaimed.
            if (rAssetData.kAffixData[i].bUsed != 0)
                m_kBtnMailAffix[i].gameObject.GetComponent<Collider>().enabled = false;
            else
                m_kBtnMailAffix[i].gameObject.GetComponent<Collider>().enabled = true;
        }

    }

    private void OnReturn()
    {
        OnBtnCloseList(null);
    }

    private void OnBtnCloseList(GameObject go)
    {
        // The 0.3 second delay lets the backward panel animation play before the UI closes.
        Invoke("CloseUI",0.3f);
        ResourceMgr.ReplayAnimatioinBackwards(m_kPanelAnimation,1.5f);
    }

    private void CloseUI()
    {
        Singleton<UIManager>.Instance().CloseUI(FULLSCREENUI.UI_MAIL);
    }

    private void OnBtnCloseDetail(GameObject go)
    {
        // Returns to the list without touching the selected id or the detail data.
        m_kPanelList.SetActive(true);
        m_kPanelDetail.SetActive(false);
    }

    private void OnBtnAffix(GameObject go)
    {
        int position = -1;
        // Finds which slot was clicked by object reference; a click from an unknown object returns
        // below.
        for (int nCount = 0; nCount < ms_nMaxMailAffixCount; ++nCount)
        {
            if (m_kBtnMailAffix[nCount] == go)
            {
                position = nCount;
            }
        }

        if (position < 0)
        {
            return;
        }

        sanguoprotocol.MailBaseData rAssetData = PlayerData.Instance().GetDataObject<sanguoprotocol.MailBaseData>(DataTypeIndex.DTI_MailDetailInfo);
        if (null == rAssetData)
            return;

        // The attachment is read from the current detail data at the slot's index.
        int iType = rAssetData.kAffixData[position].iType;
        // Hero copies are refused once the card count reaches MAX_CARD_COUNT - 50; weapons are
        // refused when more than 99 are owned.
        if (iType == (int)RESOURCETYPE.RES_HERO_COPIES && Singleton<SYSCardSystem>.Instance().GetAllCardGuid().Count >= SYSCardSystem.MAX_CARD_COUNT - 50)
        {
            Singleton<UIManager>.Instance().ShowMessageUI(ConstString.CardCopiesFull);
            return;
        }

        if (iType == (int)RESOURCETYPE.RES_WEAPON && Singleton<SYSMagicWeapon>.Instance().GetMagicWeaponList().Count > 99)
        {
            SYSInfoSystem.Instance().AddUIMessageNotice(string.Format(ConstString.WeaponFull, 99));
            return;
        }

        ClickAffxRecord record = new ClickAffxRecord();
        record.mailID = m_iSelectMailID;
        record.index = position;

        //时间检测
        if (m_iSelectMailID >= 0)
        {
            // A repeat click on the same mail and slot within five seconds is ignored; blocked
            // clicks do not reset the time, so clicks at 10.0, 12.0 and 15.5 send at 10.0 and 15.5
            // only.
            if (m_dClickRecord.ContainsKey(record))
            {
                if (Time.time - m_dClickRecord[record] < 5f)
                {
                    return;
                }
                else
                {
                    m_dClickRecord[record] = Time.time;
                }
            }
            else
            {
                m_dClickRecord.Add(record, Time.time);
            }
            // Sends the mail id and the slot index as the claim request.
            Singleton<SYSEventSystem>.Instance().SendGameEvent((int)GameEvent.EVENT_REQ_MAIL_AFFIX, m_iSelectMailID, position);
        }

    }

    //设置当前选中的邮件ID
    public void SetSelectMailID(int iMailID)
    {
        // Called from a UIMailItem click. The detail labels are filled later by refreshDetail,
        // once the detail dirty flag changes.
        m_iSelectMailID = iMailID;
        Singleton<SYSEventSystem>.Instance().SendGameEvent((int)GameEvent.EVENT_REQ_MAIL_DETAIL, m_iSelectMailID);

        //转换页面显示
        m_kPanelList.SetActive(false);
        m_kPanelDetail.SetActive(true);
    }
}
