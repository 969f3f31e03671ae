/*
 * Holds one UIMagicWeapon (null arguments are ignored), sends it upward as "SelectWeapon" on
 * click, and reports its Guid, or 0 when no weapon is set.
 */
using System;
using UnityEngine;

public class UIWeaponMainListItem : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{	
	}

	void OnClick()
	{
		SendMessageUpwards("SelectWeapon", m_kWeapon);
	}

	public void SetWeapon(UIMagicWeapon nWeapon)
	{
		if(nWeapon==null)
			return;
		m_kWeapon = nWeapon;
	}

	public int GetGuid()
	{
		if(m_kWeapon!=null&&m_kWeapon.GetWeapon()!=null)
			return m_kWeapon.GetWeapon().Guid;
		return 0;
	}

	public UIMagicWeapon m_kWeapon;
}
