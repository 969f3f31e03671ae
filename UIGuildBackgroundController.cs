/*
 * Rescales the guild background texture on start, and only when the SDK reports Japanese as the
 * region language. The scale depends on how the screen's proportions compare with a 960 by 640
 * layout.
 */
using UnityEngine;
using ProtoBuf;

public class UIGuildBackgroundController : MonoBehaviour 
{
    public GameObject m_kTexBg;

    void Start()
    {
        // Adjust correct size and position of the background image
        if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
        {
            _AdjustBackgroundImage(m_kTexBg);
        }
    }

    private void _AdjustBackgroundImage(GameObject bg)
    {
        float wRatio = (float)(Screen.width) / 960;
        float hRatio = (float)(Screen.height) / 640;
        // Example: for 1920x1080, wRatio is 2 and hRatio is 1.6875, so the else branch gives wNew
        // = 1228800 / 1080 = 1137 (integer division) and hNew = 1137 * 640 / 960 = 758. Screens
        // narrower than 3:2, such as 1024x768, take the camera-size branch instead.
        if (wRatio < hRatio)
        {
            GameObject Camera = GameObject.Find("UI_CAMERA_Prefab");
            UISingleCamera script = Camera.GetComponent("UISingleCamera") as UISingleCamera;
            bg.transform.localScale = new Vector3(960 * script.m_kCam.orthographicSize, 640 * script.m_kCam.orthographicSize, 1);
        }
        else
        {
            int wNew = (Screen.width * 640) / (Screen.height);
            int hNew = wNew * 640 / 960;
            bg.transform.localScale = new Vector3(wNew, hNew, 1);
        }
    }
}
