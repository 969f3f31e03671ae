/*
 * Holds an id with a defence and an attack position.
 */
using UnityEngine;

public class BattlePair
{
	public int id;

	public Vector3 defence;

	public Vector3 attack;

	public BattlePair()
	{
	}
}
