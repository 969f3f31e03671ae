/*
 * Sizes an orthographic UI camera against a 960x640 base and makes the camera follow the shared
 * shake offset. Start disables the component outside the editor, so the shake-following Update
 * runs only in the editor.
 */
using UnityEngine;

public class UISingleCamera : MonoBehaviour
{
	public Camera 	    m_kCam;
	public UILabel      m_kInfo;
	
	// Use this for initialization
	private void Start ()
	{
		UIPanel kPanel = this.gameObject.GetComponent<UIPanel>();
		if (kPanel != null)
		{
			kPanel.enabled = false;
		}
		
		UpdateSize();
		
		if (!Application.isEditor)
		{
			this.enabled = false;
		}
		
		_cameraShaked = false;
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if (FxShakeUiCamera.IsShaking)
		{
			// The pose is saved once, on the first shaking frame, and restored on the first frame
			// after shaking ends, so offsets never accumulate.
			if (!_cameraShaked)
			{
				_cameraPositionBeforeShaking = m_kCam.transform.position;
				_cameraRotationBeforeShaking = m_kCam.transform.rotation;
				_cameraShaked = true;
			}
			
			m_kCam.transform.position = FxShakeUiCamera.ShakeLocalPosotion + _cameraPositionBeforeShaking;
			m_kCam.transform.rotation = FxShakeUiCamera.ShakeLocalRotation * _cameraRotationBeforeShaking;
		}
		else
		{
			if (_cameraShaked)
			{
				m_kCam.transform.position = _cameraPositionBeforeShaking;
				m_kCam.transform.rotation = _cameraRotationBeforeShaking;
				_cameraShaked = false;
			}
		}
	}
	
	private bool _cameraShaked;
	private Vector3 _cameraPositionBeforeShaking;
	private Quaternion _cameraRotationBeforeShaking;
	
	//---------------------------------
	//用当前的设备的分辨率除以基准分辨率，
	//当横向比例 小于 纵向比例时，采用横向比例，
	//否则采用纵向比例，则实现按比例自适应分辨率变化
	private void UpdateSize()
	{
		//新设备的分辨率除以基准分辨率，得到分辨率比例
		float fWidth = Screen.width / 960f;
		float fHeight = Screen.height / 640f;
		
		// The cached sizes start at 0, so the first call fires the screen-change event for any
		// nonzero screen.
		if (Screen.width != m_fCurScreenWidth
			|| Screen.height != m_fCurScreenHeight)
		{
			m_fCurScreenWidth = Screen.width;
			m_fCurScreenHeight = Screen.height;
			
			MessageDispatcher.Instance().FireScreenChange();
		}
		
		// A screen narrower than 3:2 gets size 1.5 / aspect, which keeps the full width. For
		// example, 1024x768 gives 1.5 / 1.333 = 1.125. Wider screens keep 1.
		if( fWidth < fHeight )
		{
			m_kCam.orthographicSize = 960.0f / (640.0f * ((float)Screen.width / (float)Screen.height));
		}
		else 
		{
			m_kCam.orthographicSize = 1.0f;
		}

	}
	
	private float	m_fCurScreenWidth;
	private float	m_fCurScreenHeight;
	
	void UpdateInfo()
	{
		m_kInfo.text = string.Empty;
		m_kInfo.text += "Screen.width: " + Screen.width +"\n";
		m_kInfo.text += "Screen.height: " + Screen.height + "\n";
		
		m_kInfo.text += "Camera size: " + m_kCam.orthographicSize + "\n";
	}
}
