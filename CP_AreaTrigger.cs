/*
 * Reacts when a city player with a Rigidbody enters this trigger volume. It switches up to ten
 * objects on and ten off, broadcasts the camera Y rotation to aim for, and can request a map
 * change and play a random NPC voice line. A map change is split in two: OnTriggerEnter sends the
 * move request to the server and raises m_bChangeMap, and the next Update loads the scene. That
 * flag is the only state the two methods share.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class CP_AreaTrigger : MonoBehaviour {
	//功能点:触发场景后要旋转到的Y值
	public float m_fCameraTargetYRot = 0f;

    //功能点:要切换的MAP
    public int m_iChangeMapID = 0;

    //功能点:是否切换场景
    private bool m_bChangeMap = false;	//是否需要切换地图
	
	//功能点:触发时,显示的OBJ
	public GameObject m_kObjShow1 = null;
	public GameObject m_kObjShow2 = null;
	public GameObject m_kObjShow3 = null;
	public GameObject m_kObjShow4 = null;
	public GameObject m_kObjShow5 = null;
	public GameObject m_kObjShow6 = null;
	public GameObject m_kObjShow7 = null;
	public GameObject m_kObjShow8 = null;
	public GameObject m_kObjShow9 = null;
	public GameObject m_kObjShow10 = null;
	
	//功能点:触发时,隐藏的OBJ
	public GameObject m_kObjHide1 = null;
	public GameObject m_kObjHide2 = null;
	public GameObject m_kObjHide3 = null;
	public GameObject m_kObjHide4 = null;
	public GameObject m_kObjHide5 = null;
	public GameObject m_kObjHide6 = null;
	public GameObject m_kObjHide7 = null;
	public GameObject m_kObjHide8 = null;
	public GameObject m_kObjHide9 = null;
	public GameObject m_kObjHide10 = null;
	
	public string[] m_kAudio = new string[6];
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // The scene load waits for Update, and the flag is cleared first so each trigger entry
        // loads the scene once; a map ID of 0 or less never loads.
        if (m_bChangeMap && m_iChangeMapID > 0)
        {
            m_bChangeMap = false;
            Game.Instance().LoadScene((ELevel)m_iChangeMapID, false, false, 0);
        }
	}

	void OnTriggerEnter(Collider other)
	{
		//是否有城镇角色的组件?如果没有,则返回
		CityPlayer kCityPlayer = other.gameObject.GetComponent<CityPlayer>();
		// Only objects carrying both a CityPlayer and a Rigidbody go on; anything else leaves all
		// state untouched.
		if(kCityPlayer == null)
		{
			return;
		}

		//检查是否有rigidbody的组件
		Rigidbody kRigidbody = other.gameObject.GetComponent<Rigidbody>();
		if( kRigidbody == null )
		{
			return;
		}

		//显示或隐藏一些OBJ
		SetOBJShow(m_kObjShow1, true);
		SetOBJShow(m_kObjShow2, true);
		SetOBJShow(m_kObjShow3, true);
		SetOBJShow(m_kObjShow4, true);
		SetOBJShow(m_kObjShow5, true);
		
		SetOBJShow(m_kObjShow6, true);
		SetOBJShow(m_kObjShow7, true);
		SetOBJShow(m_kObjShow8, true);
		SetOBJShow(m_kObjShow9, true);
		SetOBJShow(m_kObjShow10, true);
		
		// Hides run after shows, so an object placed in both lists ends up inactive.
		SetOBJShow(m_kObjHide1, false);
		SetOBJShow(m_kObjHide2, false);
		SetOBJShow(m_kObjHide3, false);
		SetOBJShow(m_kObjHide4, false);
		SetOBJShow(m_kObjHide5, false);
		
		SetOBJShow(m_kObjHide6, false);
		SetOBJShow(m_kObjHide7, false);
		SetOBJShow(m_kObjHide8, false);
		SetOBJShow(m_kObjHide9, false);
		SetOBJShow(m_kObjHide10, false);

		//广播Camera要旋转到的Y值
		MessageHelper.Broadcast(MessageName.MN_SetCameraYRot, m_fCameraTargetYRot);

		//检测是否要切换场景
		if(m_iChangeMapID > 0)
		{	
            m_bChangeMap = true;
            // The move request carries only the target map ID; every position field is sent as 0.
            sanguoprotocol.CSMove cSMove = new sanguoprotocol.CSMove();
            cSMove.prototype = 4;
            cSMove.posx = 0;
            cSMove.posz = 0;
            cSMove.destposx = 0;
            cSMove.destposz = 0;
            cSMove.mapid = m_iChangeMapID;
            Game.Instance().GetNetMsgSender().Send(cSMove, sanguoprotocol.ProtocolType.CS_MOVE);
            //清除时发现的地图坐标和地图ID
            Singleton<SYSRemotePlayerSystem>.Instance().ResetPlayerInfo();
		}
		
		//指定NPC说话
		List<string> audioList = new List<string>();
		// Null or empty entries are skipped, so only filled slots compete; for example, filling
		// slots 0 and 3 gives a two-entry list.
		for(int i=0; i< 6; i++)
        {
			if(m_kAudio[i] != null && m_kAudio[i] != string.Empty)
			{
				audioList.Add(m_kAudio[i]);
			}
        }

        if(audioList.Count > 0)
        {
			// The integer Range excludes its upper bound, so with 2 entries iIdx is 0 or 1.
			int iIdx = UnityEngine.Random.Range(0, audioList.Count);
			AudioPlayer.Instance().PlayExternal(AUDIO_TYPE.AT_NPC, audioList[iIdx], false, 0.5f, audioList[0]);
        }
    }
	
	void SetOBJShow(GameObject m_kObj, bool bShow)
	{
		if(m_kObj != null)
		{
			m_kObj.SetActive(bShow);
		}
	}
}
