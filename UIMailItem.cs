/*
 * Draws one row of the mail list. UIMail's Start calls Init, and refreshUIList calls SetData with
 * a mail; the row keeps only that mail's id. On SetData, and whenever the DTI_MailAsset dirty
 * counter changes in Update, refreshUI finds the mail by id in PlayerData's list. It redraws the
 * sender, title, elapsed time, claim marker and read colour from that mail. A click passes the id
 * back to UIMail.SetSelectMailID.
 */
using UnityEngine;
using sanguoprotocol;

public class UIMailItem : MonoBehaviour
{
    public UILabel m_kLabTitle;
    public UILabel m_kLabTime;
    public UILabel m_kLabSendName;
    public UITexture m_kTexRead;
    public UITexture m_kTexNoRead;

    private UIMail m_kUIMail;
    /// <summary>
    /// Defaults to 0, and a click is forwarded only while the id is 0 or more.
    /// </summary>
    private int m_iID;
    public GameObject m_kClick;

    void Start()
    {
        UIEventListener.Get(m_kClick).onClick += OnBtnClick;
    }

    void Update()
    {
        // Every row polls the same counter, so each one redraws itself when the mail list changes.
        int nDirtyFlag = PlayerData.Instance().GetDataDirtyFlag(DataTypeIndex.DTI_MailAsset);
        if (m_nDataDirtyflag != nDirtyFlag)
        {
            refreshUI();
            m_nDataDirtyflag = nDirtyFlag;
        }
    }

    private void refreshUI()
    {
        //更新数据
        MailBaseData rData = null;
        MailBaseAesst rBaseAssetData = PlayerData.Instance().GetDataObject<MailBaseAesst>(DataTypeIndex.DTI_MailAsset);
        // Linear search by id; if no mail matches, the row keeps its previous labels.
        for (int i = 0; i < rBaseAssetData.kMailBaseAesst.Count; i++)
        {
            if (m_iID == rBaseAssetData.kMailBaseAesst[i].iID)
            {
                rData = rBaseAssetData.kMailBaseAesst[i];
            }
        }
        if (null == rData)
            return;
        CSVMail.Item pItem = CSVMail.Instance().GetItem(rData.iTextID);
        if (pItem == null)
            return;
        m_kLabTitle.text = string.Empty;
        m_kLabTime.text = string.Empty;
        m_kLabSendName.text = string.Empty;
        string strColor = string.Empty;
        
        // When both the name and the title are empty, the sender and title come from the CSVMail
        // template.
        if (rData.strName == string.Empty && rData.strTitle == string.Empty)
        {
            m_kLabSendName.text = pItem.strSendName;
            m_kLabTitle.text = pItem.strTitle;
        }
        else
        {
            m_kLabSendName.text = rData.strName;
            m_kLabTitle.text = rData.strTitle;
        }

        // Without attachment data both markers are hidden; otherwise the read marker shows only
        // when every attachment has been claimed, which includes an empty list.
        if (null == rData.kAffixData)
        {
            m_kTexRead.gameObject.SetActive(false);
            m_kTexNoRead.gameObject.SetActive(false);
        }
        else
        {
            bool allGet = true;
            for (int i = 0; i < rData.kAffixData.Count; i++)
            {
                if (rData.kAffixData[i].bUsed == 0)
                    allGet = false;
            }
            if (allGet)
            {
                m_kTexRead.gameObject.SetActive(true);
                m_kTexNoRead.gameObject.SetActive(false);
            }
            else
            {
                m_kTexRead.gameObject.SetActive(false);
                m_kTexNoRead.gameObject.SetActive(true);
            }
        }
        int nPastTime = Singleton<UT_TimeSystem>.Instance().GetServerTimeSpan(rData.iReciveTime);
        m_kLabTime.text = strColor + UTF8String.GetTimeDes(nPastTime);
        
        // Read mail gets grey NGUI colour tags and unread mail white, prefixed to all three
        // labels.
        if (rData.bRead != 0)
        {
            strColor = "[666666]";
            m_kLabSendName.text = strColor + m_kLabSendName.text;
            m_kLabTitle.text = strColor + m_kLabTitle.text;
            m_kLabTime.text = strColor + m_kLabTime.text;
        }
        else
        {
            strColor = "[FFFFFF]";
            m_kLabSendName.text = strColor + m_kLabSendName.text;
            m_kLabTitle.text = strColor + m_kLabTitle.text;
            m_kLabTime.text = strColor + m_kLabTime.text;
        }
    }

    public void Init(UIMail kMail, int iIndex)
    {
        // Only the owner window is kept.
        m_kUIMail = kMail;
    }

    public void SetData(sanguoprotocol.MailBaseData rData)
    {
        m_iID = rData.iID;
        refreshUI();
    }

    private void OnBtnClick(GameObject go)
    {
        if (m_kUIMail != null && m_iID >= 0)
        {
            m_kUIMail.SetSelectMailID(m_iID);
        }

    }


    /// <summary>
    /// Starts at 0, so if the counter is still 0 the row is drawn only through SetData.
    /// </summary>
    int m_nDataDirtyflag = 0;
}
