/*
 * Scales the button up while NGUI reports it pressed, and back to the scale captured in Start on
 * release; for example, (1,1,1) becomes (1.1,1.1,1.1), or stays unchanged when the zoom effect is
 * off.
 */
using UnityEngine;

public class CP_ButtonPress : MonoBehaviour {
	
	public bool m_bUseZoomInEffect = true;		//是否使用放大的效果
	public bool m_bUseColorEffect = true;		//是否使用改变颜色的效果
	
	private Vector3 m_kOriScale = Vector3.one;			//原始的ScaleN
	private float m_fZoomIn = 1.1f;						//放大的倍数
	
	// Use this for initialization
	void Start ()
	{
		m_kOriScale = this.gameObject.transform.localScale;
	}
	
	//Button按下时调用的函数
    void OnPress(bool isPressed)
 	{
		float fZoomIn = 1f;
		
		//使用放大效果?
		if(m_bUseZoomInEffect)
		{
			fZoomIn = m_fZoomIn;
		}
 		
		//改变突突图标缩放
 		if (isPressed) 
		{
			this.gameObject.transform.localScale = fZoomIn * m_kOriScale;
		}	
 		else 
		{
 			this.gameObject.transform.localScale = m_kOriScale;
		}
	}
}
