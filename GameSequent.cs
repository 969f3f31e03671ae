/*
 * Shows the splash image at startup, sized for the device, then hands over to the login UI. The
 * Start coroutine picks a scale ratio from the SDK language and the screen height. For a range of
 * channels it replaces the splash texture with embedded image bytes. It then scales and fits the
 * splash and waits two seconds. Finally it polls each frame until Game._bOBBCheck is true, loads
 * the login prefab and hides SplashRoot.
 */
using UnityEngine;
using System.Collections;

public class GameSequent : MonoBehaviour
{
    public GameObject SplashRoot = null;
    public UITexture Splash;

    private RegionLanguage language;
    private float ratio;
    // Use this for initialization
    IEnumerator Start()
    {
        language = Singleton<SdkInterface>.Instance().Data.Language;
        // Width that keeps a 1280:720 aspect at the screen's height; for example, a height of 768
        // gives 1365.3.
        float width = Screen.height * 1280f / 720f;
        if(language == RegionLanguage.Japanese || language == RegionLanguage.Thailand || language == RegionLanguage.CR_Japanese)
        {
            switch (Screen.height) 
            {
                case 1536:
                    ratio = 0.45f;
                    break;
                case 768:
                    ratio = 0.9f;
                    break;
                case 640:
                    ratio = 0.995f;
                    break;
                case 900:
                    ratio = 0.7f;
                    break;
                default:
                    if (Screen.height > 900)
                    {
                        ratio = 0.5f;
                    }
                    else
                    {
                        ratio = 1;
                    }
                    break;
            }
        }
        else if (language == RegionLanguage.Korean) 
        {
            switch (Screen.height) 
            {
			    case 1536:
				    ratio = 1.0f / 3;
				    break;
			    case 768:
				    ratio = 0.9f;
				    break;
			    case 640:
				    ratio = 0.995f;
				    break;
			    default:
				// The checks run in order: 1600 gives 0.35, 1200 gives 0.45, 1000 gives 0.6 and
				// 720 gives 0.9.
				if (Screen.height > 1500) 
				{
					    ratio = 0.35f;
				}
				else if (Screen.height > 1080) 
				{
					    ratio = 0.45f;
				}
				else if (Screen.height > 900) 
				{
					    ratio = 0.6f;
				}
				else 
				{
					    ratio = 0.9f;
				}
				
                    break;
            }
        }
        else
        {
            // The checks run in order, so 1440 gets 0.5, while other heights from 900 to 1500,
            // such as 1080, get 2/3.
            if (Screen.height > 1500) 
            {
                ratio = 0.4f;
            }
            else if(Screen.height < 900) 
            {
                ratio = 1;
            }
            else if(Screen.height == 1440) 
            {
                ratio = 0.5f;
            }
            else 
            {
                ratio = 1.0f/3 * 2;
            }
            
        }

        // Relies on the SdkSource declaration order. Every channel from Android_JP up to, but not
        // including, JP_Count qualifies, except Android_91.
        if (Singleton<SdkInterface>.Instance().Data.ChannelType >= SdkSource.Android_JP &&
            Singleton<SdkInterface>.Instance().Data.ChannelType < SdkSource.JP_Count && 
            Singleton<SdkInterface>.Instance().Data.ChannelType != SdkSource.Android_91)
        {
            byte[] splashBytes = ChannelImage.image;
            Texture2D texture = new Texture2D(Screen.width, Screen.height);
            // LoadImage resizes the texture to the decoded image, so the screen-sized dimensions
            // passed above do not last.
            texture.LoadImage(splashBytes);
            Splash.mainTexture = texture;
        }

        // For CR_Japanese the splash keeps its existing scale going into the fit below.
        if(Singleton<SdkInterface>.Instance().Data.Language != RegionLanguage.CR_Japanese)
        {
            Splash.transform.localScale = new Vector3(width * ratio, Screen.height * ratio, 1);
        }
        _AdjustBackgroundImage(Splash.gameObject);

        yield return new WaitForSeconds(2f);

        while (!Game._bOBBCheck)
        {
            yield return null;
        }


        ResourceMgr.LoadUIResources(@"UI/UI_LOGIN_Prefab");
        SplashRoot.SetActive(false);
    }

    private void _AdjustBackgroundImage(GameObject bg)
    {
        int UIHeight = NGUITools.FindInParents<UIRoot>(bg).activeHeight;
        float orginalSizeRatio = (float)UIHeight / Screen.height;
        float orginalWidth = Screen.width * orginalSizeRatio;
        float orginalHeight = Screen.height * orginalSizeRatio;

        // This is 1 when the screen is at least as wide as 3:2, and greater than 1 on narrower
        // screens. For example, 1024x768 gives 960/(640*1.333) = 1.125.
        float forceAspectRatio = !(Screen.width / 960.0f < Screen.height / 640.0f) ? 1.0f : (960.0f / (640.0f * ((float)Screen.width / (float)Screen.height)));

        float orginalRatio = forceAspectRatio * orginalWidth / bg.transform.localScale.x;
        float newRatio = forceAspectRatio * orginalHeight / bg.transform.localScale.y;

        // Takes the larger of the width-fit and height-fit factors so the image covers both
        // dimensions. A 1152x648 splash on a 1280x720 screen with activeHeight 720 gets 1.111
        // either way and becomes 1280x720.
        if (orginalRatio < newRatio)
        {
            bg.transform.localScale = new Vector3(bg.transform.localScale.x * newRatio, bg.transform.localScale.y * newRatio, 1);
        }
        else
        {
            bg.transform.localScale = new Vector3(bg.transform.localScale.x * orginalRatio, bg.transform.localScale.y * orginalRatio, 1);
        }
    }
}
