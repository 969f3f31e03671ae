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
		// Any guild other than the blue one is treated as red.
		bool flag = Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDBlue != rData.guild_id;
		if (flag)
		{
			this.m_eGroup = EGuildType.EGT_RED;
		}
		else
		{
			this.m_eGroup = EGuildType.EGT_BLUE;
		}
		// In state 4 only m_bDead is set; m_iState keeps its previous value.
		bool flag2 = rData.state == 4u;
		if (flag2)
		{
			this.m_bDead = true;
		}
		else
		{
			this.m_bDead = false;
			this.m_iState = (int)rData.state;
		}
		bool flag3 = rData.state == 2u;
		if (flag3)
		{
			// state_left_time is compared with the server clock as an absolute time, e.g. end
			// 1000, server 940 gives Time.time + 60.
			this.m_fEndTime = Time.time + ((int)rData.state_left_time - (int)Singleton<UT_TimeSystem>.Instance().GetServerTime());
		}
		else
		{
			// State 1 with the same from and to building and a target: a fight at a building. Both
			// fighters share one battle spot.
			bool flag4 = rData.state == 1u && rData.from_building_id == rData.to_building_id && rData.target_id != 0u;
			if (flag4)
			{
				GuildBattleWarriorData warriorData = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData((int)rData.target_id);
				GuildBattleBuildingData buildingData = Singleton<SYSGuildBattleSystem>.Instance().GetBuildingData((int)rData.to_building_id);
				bool flag5 = buildingData != null && warriorData != null;
				if (flag5)
				{
					BattlePair battlePair = null;
					// m_iFromBuilding still holds the previous update here, because it is
					// overwritten only at the end, so a known route is preferred to the new one.
					bool flag6 = this.m_iFromBuilding == 0;
					if (flag6)
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos((int)rData.from_building_id, (int)rData.to_building_id, warriorData.m_iBattlePosID);
					}
					else
					{
						battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos(this.m_iFromBuilding, this.m_iToBuilding, warriorData.m_iBattlePosID);
					}
					bool flag7 = battlePair != null;
					if (flag7)
					{
						this.m_iBattlePosID = battlePair.id;
						warriorData.m_iBattlePosID = battlePair.id;
						// The side that does not own the building attacks, and the opponent takes
						// the opposite end of the pair.
						bool flag8 = buildingData.m_iOwnerID != this.m_iGuildID;
						if (flag8)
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
				// State 3 uses spot 0 and the attack end, with no opponent involved.
				bool flag9 = rData.state == 3u;
				if (flag9)
				{
					BattlePair battlePair2 = null;
					bool flag10 = this.m_iFromBuilding == 0;
					if (flag10)
					{
						battlePair2 = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos((int)rData.from_building_id, (int)rData.to_building_id, 0);
					}
					else
					{
						battlePair2 = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos(this.m_iFromBuilding, this.m_iToBuilding, 0);
					}
					bool flag11 = battlePair2 != null;
					if (flag11)
					{
						this.m_iBattlePosID = battlePair2.id;
						this.m_v3FightPosition = battlePair2.attack;
					}
				}
				else
				{
					this.m_v3FightPosition = Vector3.zero;
				}
			}
			this.m_fEndTime = Time.time + ((int)rData.state_left_time - (int)Singleton<UT_TimeSystem>.Instance().GetServerTime());
		}
		this.m_iFighting = (int)rData.fighting;
		this.m_iLevel = SYSInfoSystem.Instance().GetZhanliLevel((int)rData.fighting);
		this.m_iFromBuilding = (int)rData.from_building_id;
		this.m_iToBuilding = (int)rData.to_building_id;
		this.m_iTargetID = (int)rData.target_id;
		// Raw server value, kept unconverted unlike m_fEndTime.
		this.m_fLeftTime = (float)rData.state_left_time;
		bool flag12 = rData.player_name != null;
		if (flag12)
		{
			this.m_strName = rData.player_name;
		}
	}
}
