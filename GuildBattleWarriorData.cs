/*
 * Turns a server player-state message into the client's view of one guild-battle warrior: side,
 * alive flag, state, timing, route between buildings, and where it stands while fighting. SetData
 * reads the battle-system singleton for the blue guild id, other warriors, buildings and path
 * battle positions. In the paired case it also writes the opponent warrior's slot and fight
 * position. The previous m_iFromBuilding and m_iToBuilding are read for the position lookup before
 * being overwritten at the end, so the order of steps matters.
 */
using sanguoprotocol;
using UnityEngine;

public class GuildBattleWarriorData
{
	public uint m_iID;

	public uint m_iGuildID;

	public bool m_bDead;

	public int m_iState;

	public int m_iFromBuilding;

	public int m_iToBuilding;

	public int m_iBattlePosID;

	public float m_fEndTime;

	public float m_fLeftTime;

	public int m_iTargetID;

	public int m_iFighting;

	public EGuildType m_eGroup = EGuildType.EGT_COUNT;

	public int m_iLevel = 1;

	public Vector3 m_v3Position = Vector3.zero;

	public Vector3 m_v3FightPosition = Vector3.zero;

	public string m_strName = "unknown!";

	public GuildBattleWarriorData()
	{
	}

	public void SetData(GuildWarPlayerState rData)
	{
		this.m_iID = rData.player_id;
		this.m_iGuildID = rData.guild_id;
		// Any guild id other than the system's blue guild is put in the red group.
		if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDBlue != rData.guild_id)
		{
			this.m_eGroup = EGuildType.EGT_RED;
		}
		else
		{
			this.m_eGroup = EGuildType.EGT_BLUE;
		}
		// State 4 marks death; m_iState then keeps its previous value.
		if (rData.state == 4u)
		{
			this.m_bDead = true;
		}
		else
		{
			this.m_bDead = false;
			this.m_iState = (int)rData.state;
		}
		if (rData.state == 2u)
		{
			// Converts the gap between state_left_time and server time into local Time.time; e.g.
			// 1012 against server time 1000 at Time.time 100 gives 112.
			this.m_fEndTime = Time.time + ((int)rData.state_left_time - (int)Singleton<UT_TimeSystem>.Instance().GetServerTime());
		}
		else
		{
			// State 1 with equal from and to buildings and a nonzero target pairs this warrior
			// with the target at that building.
			if (rData.state == 1u && rData.from_building_id == rData.to_building_id && rData.target_id != 0u)
			{
				GuildBattleWarriorData warriorData = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData((int)rData.target_id);
				GuildBattleBuildingData buildingData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData((int)rData.to_building_id);
				if (buildingData != null && warriorData != null)
				{
					BattlePair battlePair = null;
					// A zero stored from-building, as before any SetData, falls back to the
					// message's route; otherwise the previous message's route is used.
					if (this.m_iFromBuilding == 0)
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos((int)rData.from_building_id, (int)rData.to_building_id, warriorData.m_iBattlePosID);
					}
					else
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos(this.m_iFromBuilding, this.m_iToBuilding, warriorData.m_iBattlePosID);
					}
					if (battlePair != null)
					{
						this.m_iBattlePosID = battlePair.id;
						warriorData.m_iBattlePosID = battlePair.id;
						// A warrior not of the owner guild takes the attack spot and the target
						// the defence spot; an owner warrior takes the reverse.
						if (buildingData.m_iOwnerID != this.m_iGuildID)
						{
							this.m_v3FightPosition = battlePair.attack;
							warriorData.m_v3FightPosition = battlePair.defence;
						}
						else
						{
							this.m_v3FightPosition = battlePair.defence;
							warriorData.m_v3FightPosition = battlePair.attack;
						}
					}
				}
			}
			else
			{
				// State 3 asks for battle position id 0 and takes only its attack spot; no other
				// warrior is changed.
				if (rData.state == 3u)
				{
					BattlePair battlePair = null;
					if (this.m_iFromBuilding == 0)
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos((int)rData.from_building_id, (int)rData.to_building_id, 0);
					}
					else
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos(this.m_iFromBuilding, this.m_iToBuilding, 0);
					}
					if (battlePair != null)
					{
						this.m_iBattlePosID = battlePair.id;
						this.m_v3FightPosition = battlePair.attack;
					}
				}
				else
				{
					// Any other state clears the fight position, including state 1 without the
					// pairing conditions.
					this.m_v3FightPosition = Vector3.zero;
				}
			}
			this.m_fEndTime = Time.time + ((int)rData.state_left_time - (int)Singleton<UT_TimeSystem>.Instance().GetServerTime());
		}
		this.m_iFighting = (int)rData.fighting;
		this.m_iLevel = SYSInfoSystem.Instance().GetZhanliLevel((int)rData.fighting);
		// Route and target are stored only here, after the lookups above have read the previous
		// route.
		this.m_iFromBuilding = (int)rData.from_building_id;
		this.m_iToBuilding = (int)rData.to_building_id;
		this.m_iTargetID = (int)rData.target_id;
		// Keeps the raw server value, unlike m_fEndTime.
		this.m_fLeftTime = (float)rData.state_left_time;
		// A null name keeps the previous name, or "unknown!" if none has arrived.
		if (rData.player_name != null)
		{
			this.m_strName = rData.player_name;
		}
	}
}
