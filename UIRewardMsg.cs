/*
 * Shows a reward popup with a title and either plain text or a resource icon with an amount, then
 * hides and destroys itself. Each Set method fills the widgets, activates the object and schedules
 * Close after INTERVAL seconds. Close cancels the repeat and destroys the object, so each popup
 * closes once and cannot be shown again.
 */
using System;
using UnityEngine;

public class UIRewardMsg : MonoBehaviour
{
    /// <summary>
    /// Seconds before Close runs; it is also the repeat period, but Close cancels the repeat on its
    /// first call.
    /// </summary>
    private static float INTERVAL = 2.0f;

    int m_nCurRewardIndex;
    public UILabel m_kRewardLabel;
    public UILabel m_kTitleLabel;
    public GameObject m_ResInfo;
    public UILabel m_ResNum;
    public UITexture m_ResIcon;
    public UILabel m_kLabStatic;
    void Start()
    {
       
    }

    void OnDestroy()
    {
    }

    public void SetRewardText(string strTitle, string strText)
    {
        m_ResInfo.SetActive(false);
        m_kRewardLabel.gameObject.SetActive(true);

        m_kRewardLabel.text = strText;
        m_kTitleLabel.text = strTitle;

        gameObject.SetActive(true);
        InvokeRepeating("Close", INTERVAL, INTERVAL);
	}

    public void SetRewardInfo(string strTitle, int iResClass, int iResValue, int iResType)
    {
        string strTexture = SYSInfoSystem.Instance().GetResourceTextureName((ERewardType)iResClass, 0, iResType);
        string strName = SYSInfoSystem.Instance().GetResourceName((ERewardType)iResClass, iResType);
        m_kTitleLabel.text = strTitle;

        // An amount of zero or less is shown as 1, so iResValue 0 formats the description with the
        // name and 1.
        string iRewardValue = string.Format(ConstString.Res_Desc, strName, iResValue > 0 ? iResValue : 1);
        // A null or blank texture name falls back to a single text label with the amount wrapped
        // in NGUI colour markup. Otherwise the icon, the number and the static label are shown.
        if (strTexture == null || strTexture.Trim().Equals(string.Empty))
        {
            m_ResInfo.SetActive(false);
            m_kRewardLabel.gameObject.SetActive(true);
            m_ResIcon.gameObject.SetActive(false);

            m_kRewardLabel.text = ConstString.GetWithSpan + "[FFCC33]" + iRewardValue + "[-]";

        }
        else
        {
            m_ResInfo.SetActive(true);
            m_kRewardLabel.gameObject.SetActive(false);
            m_ResIcon.gameObject.SetActive(true);

            m_ResNum.text = iRewardValue;

            RenderUtility.LoadUITexture(m_ResIcon, strTexture, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED, null);
            if(Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
            {
                //将奖励图标 资源名称 和数字偏移至中间位置
                float iSumWidth = m_kLabStatic.transform.localScale.x * m_kLabStatic.relativeSize.x + m_ResIcon.transform.localScale.x + m_ResNum.transform.localScale.x * m_ResNum.relativeSize.x;
                float fBeginX = -m_ResInfo.transform.localPosition.x - iSumWidth / 2.0f;
                float fEndX = -m_ResInfo.transform.localPosition.x + iSumWidth / 2.0f;

                m_kLabStatic.transform.localPosition = new Vector3(fBeginX + m_kLabStatic.transform.localScale.x * m_kLabStatic.relativeSize.x, m_kLabStatic.transform.localPosition.y, m_kLabStatic.transform.localPosition.z);
                m_ResIcon.transform.localPosition = new Vector3(m_kLabStatic.transform.localPosition.x + m_ResIcon.transform.localScale.x / 2, m_ResIcon.transform.localPosition.y, m_ResIcon.transform.localPosition.z);
                m_ResNum.transform.localPosition = new Vector3(m_ResIcon.transform.localPosition.x + m_ResIcon.transform.localScale.x / 2, m_ResNum.transform.localPosition.y, m_ResNum.transform.localPosition.z);
            }
        }

		gameObject.SetActive(true);
		InvokeRepeating("Close", INTERVAL, INTERVAL);
        
    }

    void Close()
    {
        // Cancelling first stops the repeating invoke before the object is deactivated and
        // destroyed.
        CancelInvoke("Close");
        gameObject.SetActive(false);
        Destroy(gameObject);
    }
}
