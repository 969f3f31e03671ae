/*
 * Stores a city's center and its battle spots, each a defence and attack point pair keyed by a
 * sequential id; both lookups return null when no matching spot exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CityPoint
{
	public int m_iID;

	public Vector3 m_kCenterPos = Vector3.zero;

	public Dictionary<int, BattlePair> m_kBattlePair = new Dictionary<int, BattlePair>();

	public CityPoint()
	{
	}

	/// <summary>
	/// Ids start at 1 and follow insertion order.
	/// </summary>
	public void AddBattlePos(Vector3 point1, Vector3 point2)
	{
		BattlePair battlePair = new BattlePair();
		battlePair.id = this.m_kBattlePair.Count + 1;
		battlePair.defence = point1;
		battlePair.attack = point2;
		this.m_kBattlePair.Add(battlePair.id, battlePair);
	}

	/// <summary>
	/// Unlike GetRandomPos, an unknown id returns null rather than throwing.
	/// </summary>
	public BattlePair GetBattlePos(int id)
	{
		BattlePair result;
		if (this.m_kBattlePair.ContainsKey(id))
		{
			result = this.m_kBattlePair[id];
		}
		else
		{
			result = null;
		}
		return result;
	}

	public BattlePair GetRandomPos()
	{
		BattlePair result;
		if (this.m_kBattlePair.Count == 0)
		{
			result = null;
		}
		else
		{
			int nIndex = UnityEngine.Random.Range(0, this.m_kBattlePair.Count);
			// Range(0, Count) excludes Count, so with three spots nIndex is 0 to 2 and the key is
			// 1 to 3, matching the ids AddBattlePos assigns.
			result = this.m_kBattlePair[nIndex + 1];
		}
		return result;
	}
}
