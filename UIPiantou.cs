/*
 * Shows the splash image at a scaled size, waits for the OBB check and SDK initialization, then
 * loads the login UI and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIPiantou : MonoBehaviour
{
    public GameObject m_kSplashRoot;
    public UITexture m_kSplashTexture;
    IEnumerator Start()
    {
        // The width is scaled so the screen height maps to 640 units; a 1920x1080 screen gives
        // about 1137.8 by 640.
        float width  = Screen.width * 640f / Screen.height;
        float height = width * 720f / 1280f;
        
        m_kSplashTexture.mainTexture = Singleton<AssetLoader>.Instance().LoadTexture2D("Splash2_1280x720");
        m_kSplashTexture.transform.localScale = new Vector3(width, height, 1.0f);
        // The two-second hold happens only when the splash texture loaded.
        if (m_kSplashTexture.mainTexture != null)
        {
            yield return new WaitForSeconds(2);
        }
        
        while( !Game._bOBBCheck )
            yield return null;
        
        while (!Singleton<SdkInterface>.Instance().Data.IsSdkInited)
        {
            yield return null;
        }
        m_kSplashRoot.SetActive(false);
        
        _LoadLoginScene();
    }

    void _LoadLoginScene( )
    {
        ResourceMgr.LoadUIResources("UI/UI_LOGIN_Prefab");
        this.gameObject.SetActive(false);
        Object.Destroy(this.gameObject);
    }
}
