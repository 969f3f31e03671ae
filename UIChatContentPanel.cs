/*
 * Keeps a fixed pool of 30 chat item copies under a grid, built once in Awake. RefreshMsg writes
 * the most recent messages into those children in list order. It then asks the grid to lay itself
 * out again and springs the scroll view to a height that depends on how many items were filled.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIChatContentPanel : MonoBehaviour {


	public UIChat m_kUIChat;
	public GameObject m_kGrid;
	public GameObject m_kContentItem;
	public UIPanel m_kPanelClipped;
	public SpringPanel m_kSpring;
	UIChatContentItem[] m_kItems;

	/// <summary>
	/// The pool size, and also the most messages shown at once.
	/// </summary>
	private int m_iMaxCount = 30;
	public struct ChatInfo
	{
		public string strContent;
		public bool type;
		public int headCardID;
	}
	void Awake()
	{
		InitUI();
	}
	void Start () {
	
	}
	public void InitUI()
	{
		for(int i=0; i<m_iMaxCount; i++)
		{
			GameObject item = NGUITools.AddChild(m_kGrid, m_kContentItem);
			UIChatContentItem logic = item.GetComponent<UIChatContentItem>();
			// If the prefab has no UIChatContentItem, creation stops and the rest of the setup is
			// skipped, including hiding the template and the items.
			if(logic==null)
				return;
			item.gameObject.SetActive(true);
		}
		m_kContentItem.SetActive(false);
		m_kGrid.GetComponent<UIGrid>().Reposition();
		HideAllItem();
	}
	public void RefreshMsg(List<ChatMsg> kList)
	{
		int nNum = 0;
		ChatMsg kInfo = new ChatMsg();
		// Up to 30 messages fill the first children one to one. With more, the oldest are dropped:
		// 45 messages give child i the entry kList[15 + i].
		if(kList.Count<=m_iMaxCount){
			for(int i=0; i<m_kGrid.transform.childCount; i++)
			{
				if(i>kList.Count-1)
					break;
				kInfo = kList[i];
				UIChatContentItem kCS = m_kGrid.transform.GetChild(i).GetComponent<UIChatContentItem>();
				kCS.SetData(kInfo);
				kCS.gameObject.SetActive(true);
				nNum++;
			}
		}
		else{
			for(int i=0; i<m_kGrid.transform.childCount; i++)
			{
				kInfo = kList[kList.Count-m_iMaxCount+i];
				UIChatContentItem kCS = m_kGrid.transform.GetChild(i).GetComponent<UIChatContentItem>();
				kCS.SetData(kInfo);
				kCS.gameObject.SetActive(true);
				nNum++;
			}
		}
		
		m_kGrid.GetComponent<UIGrid>().repositionNow = true;
		MsgSpring(nNum);
	}
	void OnNameClick(GameObject go)
	{
	}
	public void HideAllItem()
	{
		for(int i=0; i<m_kGrid.transform.childCount; i++)
		{
			m_kGrid.transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	private void MsgSpring(int nNum)
	{
		if (nNum <= 5) {
			m_kSpring.target.y = -4;
			m_kSpring.enabled = true;
		}
		else{
			// Up to five items scroll to -4. Beyond that, each extra item adds 100, so 8 items
			// give a target of 20 + 3 × 100 = 320.
			float fVal = 20 + (nNum-5)*100f;
			m_kSpring.target.y = fVal;
			m_kSpring.enabled = true;
		}
	}
}
