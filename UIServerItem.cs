/*
 * One selectable server button. SetServerId stores the ID and picks a corner flag. SetServerInfo
 * fills the name and status texture, then shows the object. A click makes the ID the connect
 * target in SYSServerSystem and tells UIServerList which item is selected. Both setters reset the
 * background to its unpressed sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIServerItem : MonoBehaviour
{
    public UILabel m_kLabPartionName;//服名称
    public UITexture m_kState;//状态
    public UIServerList m_kServerList;
    public UITexture m_kTexFlag;
    public UISprite m_kBg;
    private string m_kServerID; // 服务器ID

    private List<int> kServerList = new List<int>();//导入序号

    #region 函数

    #region MonoBehaviour类

    // Use this for initialization
    void Start()
    {

    }

    #endregion
    /// <summary>
    /// 0 hides the flag, 1 shows the new texture, and 2 shows the role texture. Any other value
    /// leaves the flag as it was.
    /// </summary>
    private void SetFlag(int nType)
    {
        switch (nType)
        {
            case 0:
                m_kTexFlag.gameObject.SetActive(false);
                break;
            case 1:
                m_kTexFlag.gameObject.SetActive(true);
                RenderUtility.LoadUITexture(m_kTexFlag, "UI/Login/new", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                break;
            case 2:
                m_kTexFlag.gameObject.SetActive(true);
                RenderUtility.LoadUITexture(m_kTexFlag, "UI/Login/role", RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);
                break;
        }
    }   

    public void SetServerId(string strServerID, int serverIndex = 0)
    {
        CancelChecked();
        m_kServerID = strServerID;
        SetFlag(serverIndex);       
    }

    public void SetServerInfo(string strPlat, string strPartion, int nState)
    {
        CancelChecked();
        m_kLabPartionName.text = strPartion;
        // GetState maps 0 to 3 onto texture names under UI/Login. Any other value falls back to
        // normal, the same as 1.
        string sState = GetState(nState);        
        RenderUtility.LoadUITexture(m_kState, "UI/Login/" + sState, RenderUtility.MATERIALTYPE.MT_UNLIT_TRANSPARENT_COLORED);

        gameObject.SetActive(true);
    }

    //获得状态
    private string GetState(int nType)
    {
        string sState = string.Empty;
        switch (nType)
        {
            case 0:
                sState = "good";
                break;
            case 1:
                sState = "normal";
                break;
            case 2:
                sState = "bad";
                break;
            case 3:
                sState = "main";
                break;
            default:
                sState = "normal";
                break;
        }
        return sState;
    }

    /// <summary>
    /// These private methods are reached by NGUI's OnClick and OnPress messages sent to the object
    /// under the pointer.
    /// </summary>
    private void OnClick()
    {
        SYSServerSystem.Instance().SetSelectConnectInfo(m_kServerID);
        m_kServerList.SetSelectItem(m_kServerID);
    }
	/// <summary>
	/// Uses button_2 while held and button_1 otherwise, the same sprite that CancelChecked
	/// restores.
	/// </summary>
	public void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			m_kBg.spriteName = "button_2";
		}
		else
		{
			m_kBg.spriteName = "button_1";
		}
	}

    public string GetServerId()
    {
        return m_kServerID;
    }
    public void CancelChecked()
    {
        m_kBg.spriteName = "button_1";
    }
    #endregion
}
