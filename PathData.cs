/*
 * Describes one path as a polyline for movement plus numbered battle positions along it. AddPoint
 * stages points by index in a fixed array of 10. CaculateLength then copies the non-zero points
 * into m_kPosList, reversing them when m_bBack is set, and sums the segment lengths. GetPos maps a
 * progress rate of 0 to 1 onto that polyline. Battle pairs are numbered from 1 in insertion order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PathData
{
	public int m_iID;

	public bool m_bBack;

	public float m_fLength;

	public Vector3 m_kCenterPos = Vector3.zero;

	public List<Vector3> m_kPosList = new List<Vector3>();

	public Dictionary<int, BattlePair> m_kBattlePair = new Dictionary<int, BattlePair>();

	private Vector3[] m_kTmpPos = new Vector3[10];

	public PathData()
	{
	}

	public void CaculateLength()
	{
		for (int i = 0; i < this.m_kTmpPos.Length; i++)
		{
			// Vector3.zero marks an unset slot, so a real point at the origin is dropped.
			if (this.m_kTmpPos[i] != Vector3.zero)
			{
				this.m_kPosList.Add(this.m_kTmpPos[i]);
			}
		}
		if (this.m_bBack)
		{
			this.m_kPosList.Reverse();
		}
		float fLength = 0f;
		for (int j = 0; j < this.m_kPosList.Count - 1; j++)
		{
			fLength += Vector3.Distance(this.m_kPosList[j], this.m_kPosList[j + 1]);
		}
		this.m_fLength = fLength;
	}

	public void AddPoint(int iIndex, Vector3 point)
	{
		this.m_kTmpPos[iIndex] = point;
	}

	public void AddBattlePoint(Vector3 point1, Vector3 point2)
	{
		BattlePair battlePair = new BattlePair();
		// Ids run 1, 2, 3 and so on; GetBattlePos and GetBattlePosRandom rely on this to index the
		// dictionary.
		battlePair.id = this.m_kBattlePair.Count + 1;
		battlePair.defence = point1;
		battlePair.attack = point2;
		this.m_kBattlePair.Add(battlePair.id, battlePair);
	}

	public BattlePair GetBattlePos(int id)
	{
		// Returns null for an empty table or an id above Count; other missing ids such as 0 reach
		// the indexer, which throws KeyNotFoundException.
		return (this.m_kBattlePair.Count == 0 || this.m_kBattlePair.Count < id) ? null : this.m_kBattlePair[id];
	}

	public BattlePair GetBattlePosRandom()
	{
		BattlePair result;
		if (this.m_kBattlePair.Count == 0)
		{
			result = null;
		}
		else
		{
			// Range(0, Count) excludes Count, so nIndex + 1 stays within 1..Count.
			int nIndex = UnityEngine.Random.Range(0, this.m_kBattlePair.Count);
			result = this.m_kBattlePair[nIndex + 1];
		}
		return result;
	}

	public bool GetPos(float fRate, out Vector3 pos, out Vector3 target)
	{
		pos = Vector3.zero;
		target = Vector3.zero;
		bool result;
		if (this.m_kPosList.Count == 0)
		{
			result = false;
		}
		else
		{
			// Rates below -0.001 clamp to 0 and rates above 1 clamp to 1; a rate between -0.001
			// and 0 passes through unchanged.
			if (fRate < -0.001f)
			{
				fRate = 0f;
			}
			else
			{
				if (fRate > 1f)
				{
					fRate = 1f;
				}
			}
			float fTargetLength = this.m_fLength * fRate;
			float fWalkedLength = 0f;
			for (int i = 0; i < this.m_kPosList.Count - 1; i++)
			{
				fWalkedLength += Vector3.Distance(this.m_kPosList[i], this.m_kPosList[i + 1]);
				if (fWalkedLength >= fTargetLength)
				{
					// Steps back from the segment's end by the overshoot; e.g. segments 4 and 6 at
					// rate 0.5 give target 5, reached on the second segment with overshoot 5, so
					// pos lies 1 unit past the first segment's end.
					pos = Vector3.MoveTowards(this.m_kPosList[i + 1], this.m_kPosList[i], fWalkedLength - fTargetLength);
					target = this.m_kPosList[i + 1];
					return true;
				}
			}
			// With one point no segment is walked, so this returns true with both outputs at zero.
			result = true;
		}
		return result;
	}
}
