/*
 * On start, and only when the SDK's region language is Japanese, scales a background object so
 * that it covers the whole screen as seen through the UI camera, using _AdjustBackgroundImage1.
 */
using UnityEngine;

public class UIAutoFitBackground : MonoBehaviour 
{
	public GameObject m_kTexBg;
	// Use this for initialization
	void Start () 
	{
		if (Singleton<SdkInterface>.Instance().Data.Language == RegionLanguage.CR_Japanese)
			_AdjustBackgroundImage1(m_kTexBg);
	}
	
	void _AdjustBackgroundImage(GameObject bg)
	{	
		
		//背景保持960*640的原始值
		
		// 背景等比缩放
		float ratio = (float)Screen.width/960;
		float hgt_ratio = (float)Screen.height/640;
		
		// A ratio below hgt_ratio means the screen is relatively taller than 960:640. The
		// background then gets 960x640 multiplied by the camera's orthographic size. Otherwise the
		// width is taken from the aspect ratio at a height of 640, and the height keeps 960:640.
		// Example: 1136x640 gives 1136 by 757, because of integer division.
		if (ratio < hgt_ratio)
		{
			//iphone ipad
			GameObject objCam = GameObject.Find("UI_CAMERA_Prefab");
			UISingleCamera cam = objCam.GetComponent("UISingleCamera") as UISingleCamera;
			bg.transform.localScale = new Vector3(960*cam.m_kCam.orthographicSize, 640*cam.m_kCam.orthographicSize, 1);
		}
        else
		{
			int _width = (Screen.width*640)/Screen.height;
			int _height = (_width*640)/960;
			bg.transform.localScale = new Vector3(_width,_height,1);
		}
		
	}
	
	void _AdjustBackgroundImage1(GameObject bg)
	{					
		int _height = NGUITools.FindInParents<UIRoot>(bg).activeHeight;
		// The ratio converts screen pixels into UIRoot units, so _height2 always equals
		// activeHeight. Example: activeHeight 640 on a 1136x640 screen gives 1136 by 640.
		float _ratio = (float)_height/Screen.height;
		float _width = Screen.width*_ratio;
		float _height2 = Screen.height*_ratio;
		
		GameObject objCam = GameObject.Find("UI_CAMERA_Prefab");
		UISingleCamera cam = objCam.GetComponent("UISingleCamera") as UISingleCamera;
		float _size = cam.m_kCam.orthographicSize;
		
		// _w1 and _h1 are the factors that would make the current scale fill the width or the
		// height. The larger one is applied to both axes, so the aspect ratio is kept and the
		// image covers the screen in both directions.
		float _w1 = _size*_width/bg.transform.localScale.x;
		float _h1 = _size*_height2/bg.transform.localScale.y;
		
		if (_w1 < _h1)
		{
			//ipad
			bg.transform.localScale = new Vector3(bg.transform.localScale.x * _h1, bg.transform.localScale.y * _h1, 1);
		}
		else
		{
			//iphone
			bg.transform.localScale = new Vector3(bg.transform.localScale.x * _w1, bg.transform.localScale.y * _w1, 1);
		}
	}
}
