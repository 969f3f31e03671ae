/*
 * Keeps the client-side state of one guild-battle building, filled from server protocol messages.
 * SetBuildingStateNode copies the state, owner, the two guild ids (a as red, b as blue), their
 * player counts and the conquest progress. SetBuildPlayers takes the player and battle-pair lists.
 * Each call increments m_iDirty, so a changed counter marks an update.
 */
using sanguoprotocol;
using System.Collections.Generic;
using UnityEngine;

public class GuildBattleBuildingData
{
	public uint m_iID;

	public int m_iState;

	public uint m_iStateLeftTime;

	public uint m_iOwnerID;

	public uint m_iGuildIDRed;

	public uint m_iGuildIDBlue;

	public int m_iGuildPlayerCountRed;

	public int m_iGuildPlayerCountBlue;

	public float m_fConquereTime;

	public int m_iConquereCount;

	public float m_fConquereLeftPercent;

	public float m_fConquerePercentSpeed;

	public List<BuildingPlayerNode> all_players;

	public List<BuildingBattlePairNode> battle_pairs;

	public int m_iDirty;

	public GuildBattleBuildingData(uint iID)
	{
		this.m_iID = iID;
	}

	public void SetBuildingStateNode(BuildingStateNode rData)
	{
		this.m_iID = rData.building_id;
		this.m_iState = (int)rData.building_state;
		this.m_iStateLeftTime = rData.building_state_left_time;
		this.m_iOwnerID = rData.owner_guild_id;
		this.m_iGuildIDRed = rData.guild_id_a;
		this.m_iGuildIDBlue = rData.guild_id_b;
		this.m_iGuildPlayerCountRed = (int)rData.player_count_a;
		this.m_iGuildPlayerCountBlue = (int)rData.player_count_b;
		// Conquest figures are kept only in state 2 with conquest info present; otherwise they are
		// zeroed so earlier progress does not linger.
		if (rData.building_state == 2u && rData.conquere_info != null)
		{
			// Time.time at receipt is the reference point for the percent and speed values below.
			this.m_fConquereTime = Time.time;
			this.m_iConquereCount = (int)rData.conquere_info.conquere_player_count;
			// Both values are fractions of total_length; e.g. left_length 30 and speed 5 with
			// total 100 give 0.3 and 0.05.
			this.m_fConquereLeftPercent = (float)rData.conquere_info.left_length / (float)rData.conquere_info.total_length;
			this.m_fConquerePercentSpeed = (float)rData.conquere_info.speed / (float)rData.conquere_info.total_length;
		}
		else
		{
			this.m_fConquereTime = 0f;
			this.m_iConquereCount = 0;
			this.m_fConquereLeftPercent = 0f;
			this.m_fConquerePercentSpeed = 0f;
		}
		this.m_iDirty++;
	}

	public void SetBuildPlayers(SCViewBuilding rData)
	{
		this.all_players = rData.all_players;
		this.battle_pairs = rData.battle_pairs;
		this.m_iDirty++;
	}
}
