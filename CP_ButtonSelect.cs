/*
 * Toggles a selection marker and greys out a texture on demand; each setter does nothing when its
 * target is unassigned.
 */
using UnityEngine;

public class CP_ButtonSelect : MonoBehaviour {
	//选择标志
	public GameObject m_kSelectFlag = null;
	public UITexture m_kTexture = null;
	public UILabel m_kLabel = null;

	/// <summary>
	/// Grey at about half intensity (128/255 per channel), fully opaque.
	/// </summary>
	private Color ColorDark = new Color(0.5019608f, 0.5019608f, 0.5019608f, 1);
	
	//设置选择状态
	public void SetSelect(bool bSelect)
	{
		if(m_kSelectFlag == null)
		{
			return;
		}
		
		if(bSelect)
		{
			m_kSelectFlag.SetActive(true);
		}
		else
		{
			m_kSelectFlag.SetActive(false);
		}				
	}

	//设置是否设置成灰色
	public void SetDark(bool bDark)
	{
		if(m_kTexture == null)
		{
			return;
		}
		
		if(bDark)
		{
			m_kTexture.color = ColorDark;
		}
		else
		{
			m_kTexture.color = Color.white;
		}				
	}
}
