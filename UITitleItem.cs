/*
 * Each frame raises the title label by up to 12 units the nearer this item sits to its slot at
 * nIndex times offset, relative to the panel.
 */
using UnityEngine;

/// <summary>
/// 
///  六界祭坛界面 顶端滚动文字脚本
/// 
/// </summary>
public class UITitleItem : MonoBehaviour {

	public UIDraggablePanel m_kPanel;

	public UILabel m_kLabTitle;

	public int nIndex;

	private float offset = 200;

	void Update()
	{
		float kPanelX = m_kPanel.transform.localPosition.x;
		float nOffset = Mathf.Abs(this.gameObject.transform.position.x - nIndex*offset - kPanelX)/offset;
		if (nOffset > 1)
		{
			nOffset = 1;	
		}
		m_kLabTitle.transform.localPosition = new Vector3(0,(1- nOffset)*12 + 8,-5);
	}
}
