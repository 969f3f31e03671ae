/*
 * Keeps shared game state on a singleton: the player's location type and value, the selected
 * level, a saved player position, the last map and last city map ids, a pathfinding flag and a
 * level id to load. Init must run before GetPlayerLocation or SetPlayerLocation, because the
 * location object is created only there.
 */
using System;
using UnityEngine;

public class GameGlobalData : Singleton<GameGlobalData>
{
    public class PlayerLocation
    {
        public ELocationType m_eType;
        public Int32 m_nValue;    //boss副本是副本ID，PVE是关卡ID

        public PlayerLocation(ELocationType eType, Int32 nValue)
        {
            m_eType = eType;
            m_nValue = nValue;
        }
    }

    public void Init()
    {
        m_kLocation = new PlayerLocation(ELocationType.LT_LoginScene, 0);
    }

    public PlayerLocation GetPlayerLocation()
    {
        return m_kLocation;
    }

    /// <summary>
    /// Changes the existing location object in place, so any reference already taken from
    /// GetPlayerLocation sees the new values.
    /// </summary>
    public void SetPlayerLocation(ELocationType eType, Int32 nValue)
    {
        m_kLocation.m_eType = eType;
        m_kLocation.m_nValue = nValue;
    }

    public Int32 GetSelectedLevel()
    {
        return m_nSelectedLevelInTuituUI;
    }

    public void SetSelectedLevel(Int32 nSelected)
    {
        m_nSelectedLevelInTuituUI = nSelected;
    }

    public void SetPlayerPos(Vector3 kPos)
    {
        m_kPlayerPos = kPos;
    }

    public Vector3 GetPlayerPos()
    {
        return m_kPlayerPos;
    }
	
	private Int32 m_iLastMapID;
	public Int32 GetLastMapID()
	{
		if(m_iLastMapID == LevelManager.LVL_ScenesTransition)
		{
			Debug.Log("error, LVL_ScenesTransition should not be stored!!!");
		}
		
		return m_iLastMapID;
	}
	
	/// <summary>
	/// The transition scene id is never stored: passing it keeps the previous id, so the last map
	/// stays the one from before the transition. SetLastCityMapID follows the same rule.
	/// </summary>
	public void SetLastMapID(Int32 iMapId)
	{
		if (iMapId != LevelManager.LVL_ScenesTransition)
		{
			m_iLastMapID = iMapId;
		}
	}
	
	private Int32 m_iLastCityMapID;
	public Int32 GetLastCityMapID()
	{
		if(m_iLastCityMapID == LevelManager.LVL_ScenesTransition)
		{
			Debug.Log("error, LVL_ScenesTransition should not be stored!!!");
		}
		
		return m_iLastCityMapID;
	}
	
	public void SetLastCityMapID(Int32 iMapId)
	{
		if(iMapId != LevelManager.LVL_ScenesTransition)
		{
			m_iLastCityMapID = iMapId;
		}
	}

	/// <summary>
	/// /////////////寻路中跳过登陆场景用到的变量暂时加上////////////////////
	/// </summary>
	public bool m_bFindPathState = false;

	public bool GetFindPathState()
	{
		return m_bFindPathState;
	}
	public void SetFindPathState(bool value)
	{
		m_bFindPathState = value;
	}
	///////////////////结束/////////////////

    public Int32 m_iLoadLevel = -1;

    void Update()
    {
    }

    PlayerLocation m_kLocation;
    /// <summary>
    /// Stays -1 until SetSelectedLevel is called.
    /// </summary>
    Int32 m_nSelectedLevelInTuituUI = -1;
    Vector3 m_kPlayerPos = Vector3.zero;
}
