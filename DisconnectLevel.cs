/*
 * Shows the disconnection screen and drives reconnect attempts. A click either logs out of the SDK
 * for one channel or starts a login with a five-second window, after which the button comes back.
 */
using UnityEngine;

public class DisconnectLevel : MonoBehaviour
{
    public GameObject m_kConnectBtn;

    public UILabel m_kLabelTimer;

    private bool m_bCountDown = false;


    public UITexture m_kNpcHead;
	// Use this for initialization
    private void Start()
    {
        RenderUtility.LoadUITexture(m_kNpcHead, @"npc/icon/broken_down_01");
        UIEventListener.Get(m_kConnectBtn).onClick += OnReconnect;
        m_kLabelTimer.text = ConstString.UI_DISCONNECTION_Tip;
    }

	// Update is called once per frame
    private void Update()
    {
	
	}

    private void OnReconnect(GameObject go)
    {
        // m_bCountDown blocks repeated clicks while a login attempt's five-second window is open.
        if (m_bCountDown)
            return;
        // For this channel outside the login scene, the SDK session fields are cleared and a
        // logout is posted instead of retrying the login.
        if (Singleton<SdkInterface>.Instance().Data.ChannelType == SdkSource.iOS_25PP && Game.Instance().GetCurScene() != Scene.SCENE_LOGIN)
        {
            Singleton<SdkInterface>.Instance().Data.IsSdkLogined = false;
            Singleton<SdkInterface>.Instance().Data.SdkUId = string.Empty;
            Singleton<SdkInterface>.Instance().Data.SdkSessionId = string.Empty;
            Singleton<SdkInterface>.Instance().PostLogout();
            return;
        }
		
        m_kConnectBtn.SetActive(false);
        m_kLabelTimer.text = ConstString.UI_Disconnect_Notice01;
        // Invoke finds the method by its name, so renaming OnLoginFail stops the timeout from ever
        // firing.
        Invoke("OnLoginFail", 5.0f);
		m_bCountDown = true;
        Singleton<SYSLogin>.Instance().Login(1);
    }

    private void OnLoginFail()
    {
        m_kConnectBtn.SetActive(true);
		m_bCountDown = false;
        m_kLabelTimer.text = ConstString.UI_Disconnect_Notice02;
    }
    
}
