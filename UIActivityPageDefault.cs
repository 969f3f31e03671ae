/*
 * Fills the activity page's default time, title and description labels from the activity's CSV
 * row, shown or hidden as the caller asks. ShowActivityTimeOnly instead shows only the time label,
 * at a fixed position.
 */
using UnityEngine;

/// <summary>
/// 活动界面标题默认页面
/// </summary>
public class UIActivityPageDefault : MonoBehaviour
{
    /// <summary>
    /// Members
    /// </summary>
    public UILabel m_kLabTime = new UILabel();  
    public UILabel m_kLabTital = new UILabel(); 
    public UILabel m_kLabDes = new UILabel();   

    /// <summary>
    /// Function
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public bool SetData(int iActivityID, bool bShowDefault)
    {
        CSVActivity.Item kItem = CSVActivity.Instance().GetItem(iActivityID);
        // An unknown activity hides the page and the labels and reports false.
        if (null == kItem)
        {
            _setShow(false);
            return false;
        }
        m_kLabTime.text = kItem.strDefaultTimeDes;   
        m_kLabTital.text = kItem.strDefaultTitle; 
        m_kLabDes.text = kItem.strDefaultDes; 

        // The labels are filled even when hidden. The return value simply echoes bShowDefault.
        _setShow(bShowDefault);

        return bShowDefault;
    }

    void _setShow(bool bShow)
    {
        gameObject.SetActive(bShow);
        m_kLabTime.gameObject.SetActive(bShow);
        m_kLabTital.gameObject.SetActive(bShow);
        m_kLabDes.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// 只要显示活动界面时间
    /// </summary>
    public void ShowActivityTimeOnly()
    {
        gameObject.SetActive(true);

        // Moves the time label to a fixed spot and hides the title and description.
        m_kLabTime.gameObject.transform.localPosition = new Vector3(240, 100, -1);
        m_kLabTime.gameObject.SetActive(true);
        m_kLabTital.gameObject.SetActive(false);
        m_kLabDes.gameObject.SetActive(false);
    }
}
