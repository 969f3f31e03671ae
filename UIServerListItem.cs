/*
 * One row of the server list. SetServerInfo fills the platform, partition and state labels and
 * stores the server ID. SetCharInfo finds which character type was used on a server in a JSON
 * config and shows its head sprite. The highlight background is shown while pressed and stays on
 * after a click, which also makes this server the connect target in SYSServerSystem. The highlight
 * is cleared on Start and each time the row is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UIServerListItem : MonoBehaviour
{
    public UISprite m_kSprStateBG;
    public GameObject m_kLine;

    public UILabel m_kLabPlatformName;
    public UILabel m_kLabPartionName;
    public UILabel m_kLabState;

	public UILabel m_kLabLevel;
	public UISprite m_kSprCharType;
    
    private UIServerList m_kRoot;
    private string m_kServerID = string.Empty;
    #region 函数

    #region MonoBehaviour类

    void Start()
    {
        m_kSprStateBG.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    #endregion

    /// <summary>
    /// Stores the list that owns this row.
    /// </summary>
    public void SetServerInfo(UIServerList kRoot)
    {
        m_kRoot = kRoot;
    }

    public void SetServerInfo(string strPlat, string strServerID, string strPartion, int nState)
    {
        m_kLabPlatformName.text = strPlat;
        m_kLabPartionName.text = strPartion;
        m_kLabState.text = UTF8String.GetNetState(nState);
        m_kServerID = strServerID;
    }

	public void SetCharInfo(string strKey)
	{
		//strValue是该服角色的类型
		string strValue = string.Empty;
		// The config is parsed as JSON mapping keys to character type strings, and the value for
		// strKey is kept. If the key is absent, strValue stays empty.
		string jsonStr = Singleton<ConfigSystem>.Instance().GetCharInfo(ConfigSystem.ConfigType.CharacterInfo);
		Dictionary<string, string> tempDic = new Dictionary<string, string>();
		tempDic = JsonMapper.ToObject<Dictionary<string, string>>(jsonStr);
		if (tempDic != null)
		{
			foreach (var item in tempDic)
			{
				if (item.Key == strKey)
				{
					strValue = item.Value;
				}
			}
		}
		string spriteName = string.Empty;
        // 显示上次用该服角色登录的角色头像。
		if (strValue == "0")
		{
			spriteName = "M1_mani_head";
		}
		else if(strValue == "1")
		{
			spriteName = "M2_mani_head";
		}
		else if(strValue == "2")
		{
			spriteName = "M3_mani_head";
		}
		else if(strValue == "3")
		{
			spriteName = "W1_mani_head";
		}
		else if(strValue == "4")
		{
			spriteName = "W2_mani_head";
		}
		else if(strValue == "5")
		{
			spriteName = "W3_mani_head";
		}
		// Values "0" to "5" pick the M1 to W3 head sprites. Any other value, including an absent
		// key, shows the UI_Server_HasChar label instead.
		if (spriteName != string.Empty)
		{
			m_kSprCharType.spriteName = spriteName;
			m_kSprCharType.gameObject.SetActive(true);
		}
		else
		{
			m_kLabLevel.text = ConstString.UI_Server_HasChar;
			m_kLabLevel.gameObject.SetActive(true);
		}
	}

    private void OnEnable()
    {        
        m_kSprStateBG.gameObject.SetActive(false);     
    }
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            m_kSprStateBG.gameObject.SetActive(true);
        }
        else
        {
            m_kSprStateBG.gameObject.SetActive(false);
        }
    }
    private void OnClick()
    {
        // The highlight is turned back on after the press handler hid it on release, so a clicked
        // row stays highlighted until it is disabled.
        SYSServerSystem.Instance().SetSelectConnectInfo(m_kServerID);
        m_kSprStateBG.gameObject.SetActive(true);
    }

    #endregion
}
