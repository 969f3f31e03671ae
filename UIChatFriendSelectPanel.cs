/*
 * Builds one friend item per friend in Awake, so the pool size is fixed by the friend count at
 * that moment. RefreshUI hides every item and then shows only the online friends. Each friend is
 * written into the item at its own index, and the grid is laid out again.
 */
using UnityEngine;
using System.Collections.Generic;
using sanguoprotocol;

public class UIChatFriendSelectPanel : MonoBehaviour {

	private int Max_Friend_Count;
	public UIChat m_kUIChat;
	public GameObject m_kGrid;
	public GameObject m_kFriendItem;
	public GameObject m_kClose;
	FriendAesst kFriendAesst;
	List<UIChatFriendItem> kList = new List<UIChatFriendItem>();

	void Awake(){
		Init ();
	}
	void Start () {
		UIEventListener.Get(m_kClose).onClick += OnClose;
	}
	public void Init()
	{
		m_kFriendItem.SetActive (false);
		kFriendAesst = PlayerData.Instance().GetDataObject<FriendAesst>(DataTypeIndex.DTI_FriendAsset);
		// With no friend data at Awake, the pool stays empty and RefreshUI will show nothing.
		if (kFriendAesst == null || kFriendAesst.kFriendAesst == null)
						return;
		Max_Friend_Count = kFriendAesst.kFriendAesst.Count;
		for (int i = 0; i<Max_Friend_Count; i++) {
			GameObject item = NGUITools.AddChild(m_kGrid.gameObject, m_kFriendItem);
			kList.Add(item.GetComponent<UIChatFriendItem>());
		}
	}

	public void RefreshUI()
	{
		foreach(UIChatFriendItem item in kList)
		{
			item.gameObject.SetActive(false);
		}
		kFriendAesst = PlayerData.Instance().GetDataObject<FriendAesst>(DataTypeIndex.DTI_FriendAsset);
		if (kFriendAesst == null || kFriendAesst.kFriendAesst == null)
						return;
		// Friends beyond the count taken in Init have no item and are not shown.
		for (int i = 0; i < Max_Friend_Count && i < kFriendAesst.kFriendAesst.Count; i++) {
			if(kFriendAesst.kFriendAesst[i].bOnLine > 0)
			{
				kList[i].SetData(kFriendAesst.kFriendAesst[i]);
				kList[i].gameObject.SetActive(true);
			}
		}
		m_kGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	void OnClose(GameObject kGo){
		gameObject.SetActive (false);
	}
}
