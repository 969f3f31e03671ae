/*
 * Drives the on-screen model of one guild battle warrior from the warrior data that
 * SYSGuildBattleSystem keeps under m_iID. Each frame, Update picks one handler: win, death, or the
 * move, battle, conquer or stay handler chosen by the data's state. Each handler compares the
 * cached m_iState with the data's state to run one-time setup on a change. It then places, turns
 * and animates the model through SetPos, SetTargetPos and Show, which also refresh the name label
 * in GuildBattleLevel. m_iTime holds the server time after which RandomAttack may play its next
 * attack clip.
 */
using UnityEngine;

public class GuildBattleWarrior
{
	public GameObject m_GameObject;
	public bool m_bDead;
	public float m_fDetaching;
	public int m_iID;
	/// <summary>
	/// The last data state this object handled, or 4 after death. A mismatch with the data's state
	/// triggers the entry setup in each handler.
	/// </summary>
	public int m_iState;
	/// <summary>
	/// The server time that must be passed before RandomAttack plays another attack. A value of 0
	/// lets the next call attack at once.
	/// </summary>
	public int m_iTime;
	public FakeShadow m_tFakeShadow;
	public GameObject m_kFx;
	public Transform m_transform;
	public Bounds m_bounds;
	/// <summary>
	/// The building the warrior last travelled from. A nonzero value means path data was found, and
	/// it selects the walking branches in the battle-field and conquering handlers.
	/// </summary>
	public int m_iFromCity;
	/// <summary>
	/// The sub-step of city fights: walking to the fight position (Find) or attacking (Attack).
	/// </summary>
	public EGuildWarriorSubStateType m_ePrepare;
	public int m_iLevel;
	public Vector3 m_kTargetPos = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// A copy of the last position passed to SetPos.
	/// </summary>
	public Vector3 m_kPos = new Vector3(0f, 0f, 0f);
	public EGuildType m_eGroup = EGuildType.EGT_COUNT;

	/// <summary>
	/// This drops the reference only; the GameObject itself is not destroyed here.
	/// </summary>
	public void Destroy()
	{
		m_GameObject = null;
	}

	public void SetPos(Vector3 Pos)
	{
		m_GameObject.transform.position = Pos;
		m_kPos = Pos;
		if (GuildBattleLevel.m_kLevelGo != null)
		{
			GuildBattleLevel.m_kLevelGo.SetWarrorNameInfo((uint)m_iID, m_GameObject.activeSelf, m_GameObject.transform.position);
		}
	}

	public void SetTargetPos(Vector3 Pos)
	{
		// Flattening y to the model's own height keeps the turn horizontal.
		Pos.y = m_GameObject.transform.position.y;
		m_kTargetPos = Pos;
		Vector3 direction = m_kTargetPos - m_GameObject.transform.position;
		// Targets within 0.2 units leave the facing unchanged, so tiny offsets do not spin the
		// model.
		if (direction.magnitude > 0.2f)
		{
			Quaternion rotation = Quaternion.FromToRotation(Vector3.forward, direction);
			Vector3 euler = rotation.eulerAngles;
			// FromToRotation can add a roll; clearing z keeps the model upright.
			if (euler.z != 0f)
			{
				euler.z = 0f;
				rotation = Quaternion.Euler(euler);
			}
			m_GameObject.transform.localRotation = rotation;
		}
	}

	public void Update()
	{
		GuildBattleWarriorData data = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData(m_iID);
		if (data == null)
		{
			return;
		}

		// A win for the warrior's guild overrides every other state, even death. A zero
		// m_iGuildIDWin never counts as a win.
		if (Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDWin != 0 && Singleton<SYSGuildBattleSystem>.Instance().m_iGuildIDWin == data.m_iGuildID)
		{
			_UpdateWin();
			return;
		}

		if (data.m_bDead)
		{
			_UpdateDead();
			return;
		}

		// Data state 0 is move and 1 is a fight, a city fight when the from and to buildings
		// match. State 3 is conquering and 2 is stay. Any other value only updates the shadow.
		if (data.m_iState == 0)
		{
			_UpdateMove(data);
		}
		else if (data.m_iState == 1)
		{
			if (data.m_iFromBuilding == data.m_iToBuilding)
			{
				_UpdateBattleCity(data);
			}
			else
			{
				_UpdateBattleField(data);
			}
		}
		else if (data.m_iState == 3)
		{
			_UpdateConqueringCity(data);
		}
		else if (data.m_iState == 2)
		{
			_UpdateStay(data);
		}

		// Passing false lays the shadow out as if the model were unrotated.
		UpdateFakeShadow(false);
	}

	private bool _UpdateMove(GuildBattleWarriorData rData)
	{
		if (rData.m_iState != m_iState)
		{
			m_iState = rData.m_iState;
			m_iTime = 0;
		}

		PathData path = Singleton<SYSGuildBattleSystem>.Instance().GetPath(rData.m_iFromBuilding, rData.m_iToBuilding);
		if (path == null)
		{
			return false;
		}

		m_iFromCity = rData.m_iFromBuilding;
		// The fraction of the path covered. With ms_fPathRate at 10 and m_fEndTime 4 s away,
		// progress is 0.6. It is not clamped here, and a false GetPos leaves the model where it
		// was.
		float progress = 1f - (rData.m_fEndTime - Time.time) / SYSGuildBattleSystem.ms_fPathRate;
		Vector3 position = Vector3.zero;
		Vector3 target = Vector3.zero;
		if (!path.GetPos(progress, out position, out target))
		{
			return false;
		}
		// Keeps the position and the target at or above y = 0.
		if (position.y < 0f)
		{
			position.y = 0f;
		}
		if (target.y < 0f)
		{
			target.y = 0f;
		}

		SetPos(position);
		SetTargetPos(target);
		// Writing the position back lets the battle handlers measure distances between warriors
		// from the data.
		rData.m_v3Position = position;
		m_GameObject.animation.Play("run");
		Show(true);
		if (m_kFx != null)
		{
			m_kFx.SetActive(true);
		}
		return true;
	}

	private void RandomAttack()
	{
		if ((int)Singleton<UT_TimeSystem>.Instance().GetServerTime() > m_iTime)
		{
			// Random.Range on ints excludes the max, so roll is 1 to 99, and 29 of those 99 values
			// pick attack2.
			int roll = Random.Range(1, 100);
			if (roll > 70)
			{
				m_GameObject.animation.Play("attack2");
			}
			else
			{
				m_GameObject.animation.Play("attack1");
			}
			if (m_kFx != null)
			{
				m_kFx.SetActive(false);
			}
			// Gives 3 or 4 seconds. At server time 1000 with roll 3, the next attack waits until
			// the time exceeds 1003.
			roll = Random.Range(3, 5);
			m_iTime = (int)Singleton<UT_TimeSystem>.Instance().GetServerTime() + roll;
		}
	}

	private bool _UpdateBattleField(GuildBattleWarriorData rData)
	{
		if (m_iFromCity != 0)
		{
			GuildBattleWarriorData enemy = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData(rData.m_iTargetID);
			if (enemy != null)
			{
				// Beyond 4 units the warrior chases at 6 units per second, under 3 it steps back,
				// and between 3 and 4 it attacks. m_iState is synced only in that last band, so
				// the entry reset runs once the warrior reaches range.
				if (Vector3.Distance(rData.m_v3Position, enemy.m_v3Position) > 4f)
				{
					SetTargetPos(enemy.m_v3Position);
					Vector3 position = Vector3.MoveTowards(m_GameObject.transform.position, m_kTargetPos, 6f * Time.deltaTime);
					SetPos(position);
					rData.m_v3Position = position;
					m_GameObject.animation.Play("run");
					Show(true);
					return false;
				}
				if (Vector3.Distance(rData.m_v3Position, enemy.m_v3Position) < 3f)
				{
					SetTargetPos(enemy.m_v3Position);
					// SetTargetPos has just faced the enemy, so subtracting forward aims one unit
					// away from it.
					Vector3 position = Vector3.MoveTowards(m_GameObject.transform.position, rData.m_v3Position - m_GameObject.transform.forward, 6f * Time.deltaTime);
					SetPos(position);
					rData.m_v3Position = position;
					m_GameObject.animation.Play("run");
					Show(true);
					return false;
				}
				if (m_iState != rData.m_iState)
				{
					m_iState = rData.m_iState;
					m_iTime = 0;
					SetTargetPos(enemy.m_v3Position);
				}
				RandomAttack();
			}
		}
		else
		{
			if (m_iState != rData.m_iState)
			{
				PathData path = Singleton<SYSGuildBattleSystem>.Instance().GetPath(rData.m_iFromBuilding, rData.m_iToBuilding);
				Vector3 position = Vector3.zero;
				Vector3 target = Vector3.zero;
				if (path != null)
				{
					m_iFromCity = rData.m_iFromBuilding;
					// Uses the remaining time rather than the end time, and out-of-range values
					// snap to the path's end. With no path, position and target stay at
					// Vector3.zero.
					float progress = 1f - rData.m_fLeftTime / SYSGuildBattleSystem.ms_fPathRate;
					if (progress > 1f || progress < 0f)
					{
						progress = 1f;
					}
					if (!path.GetPos(progress, out position, out target))
					{
						return false;
					}
				}
				SetPos(position);
				SetTargetPos(target);
				rData.m_v3Position = position;
				m_iState = rData.m_iState;
			}
			RandomAttack();
		}
		Show(true);
		return true;
	}

	private bool _UpdateConqueringCity(GuildBattleWarriorData rData)
	{
		if (m_iFromCity != 0)
		{
			if (m_iState != rData.m_iState)
			{
				SetTargetPos(rData.m_v3FightPosition);
				m_iState = rData.m_iState;
				m_iTime = 0;
				m_ePrepare = EGuildWarriorSubStateType.EGWSST_Battle_City_Find;
			}
			if (m_ePrepare == EGuildWarriorSubStateType.EGWSST_Battle_City_Find)
			{
				Vector3 position = Vector3.MoveTowards(m_GameObject.transform.position, m_kTargetPos, 6f * Time.deltaTime);
				// MoveTowards returns the same point once the target is reached, which marks
				// arrival.
				if (position == m_GameObject.transform.position)
				{
					m_GameObject.animation.Play("attack1");
					if (m_kFx != null)
					{
						m_kFx.SetActive(false);
					}
					Vector3 placePos = Singleton<SYSGuildBattleSystem>.Instance().GetPlacePos(rData.m_iToBuilding);
					SetTargetPos(placePos);
					m_ePrepare = EGuildWarriorSubStateType.EGWSST_Battle_City_Attack;
				}
				else
				{
					// Moves the transform directly, so m_kPos and rData.m_v3Position are not
					// updated during this walk. Show below still refreshes the name label.
					m_GameObject.transform.position = position;
					m_GameObject.animation.Play("run");
					if (m_kFx != null)
					{
						m_kFx.SetActive(true);
					}
				}
			}
		}
		else if (m_iState != rData.m_iState)
		{
			// Without a known start city, the warrior appears at the fight position and starts
			// attacking at once.
			Vector3 placePos = Singleton<SYSGuildBattleSystem>.Instance().GetPlacePos(rData.m_iToBuilding);
			SetPos(rData.m_v3FightPosition);
			SetTargetPos(placePos);
			m_iState = rData.m_iState;
			m_iTime = 0;
			m_ePrepare = EGuildWarriorSubStateType.EGWSST_Battle_City_Attack;
		}

		if (m_ePrepare == EGuildWarriorSubStateType.EGWSST_Battle_City_Attack)
		{
			RandomAttack();
		}
		Show(true);
		return true;
	}

	private bool _UpdateBattleCity(GuildBattleWarriorData rData)
	{
		if (m_iState != rData.m_iState)
		{
			m_iState = rData.m_iState;
			SetPos(rData.m_v3FightPosition);
			rData.m_v3Position = rData.m_v3FightPosition;
			m_ePrepare = EGuildWarriorSubStateType.EGWSST_Battle_City_Attack;
			m_iTime = 0;
			// The entry frame only places the model; attacks and Show begin on the next frame.
			return false;
		}

		if (m_ePrepare == EGuildWarriorSubStateType.EGWSST_Battle_City_Attack)
		{
			// Once an attack clip ends, the warrior turns back to the enemy and m_iTime is reset,
			// so RandomAttack plays the next attack straight away.
			if (!m_GameObject.animation.IsPlaying("attack1") && !m_GameObject.animation.IsPlaying("attack2"))
			{
				GuildBattleWarriorData enemy = Singleton<SYSGuildBattleSystem>.Instance().GetWarriorData(rData.m_iTargetID);
				if (enemy != null)
				{
					SetTargetPos(enemy.m_v3Position);
				}
				m_iTime = 0;
			}
			RandomAttack();
		}
		Show(true);
		return true;
	}

	private bool _UpdateStay(GuildBattleWarriorData rData)
	{
		if (m_iState != rData.m_iState)
		{
			PathData path = Singleton<SYSGuildBattleSystem>.Instance().GetPath(rData.m_iFromBuilding, rData.m_iToBuilding);
			Vector3 position = Vector3.zero;
			Vector3 target = Vector3.zero;
			// The position comes from the path if there is one. Otherwise it comes from the
			// defence spot of battle pair 0 when no position is stored yet, or else from the
			// stored position. Every branch faces the destination's place position.
			if (path != null)
			{
				m_iFromCity = rData.m_iFromBuilding;
				float progress = 1f - rData.m_fLeftTime / SYSGuildBattleSystem.ms_fPathRate;
				if (progress > 1f || progress < 0f)
				{
					progress = 1f;
				}
				if (!path.GetPos(progress, out position, out target))
				{
					return false;
				}
			}
			else if (rData.m_v3Position == Vector3.zero)
			{
				BattlePair battlePair = Singleton<SYSGuildBattleSystem>.Instance().GetBattlePos(rData.m_iFromBuilding, rData.m_iToBuilding, 0);
				if (battlePair != null)
				{
					position = battlePair.defence;
				}
				target = Singleton<SYSGuildBattleSystem>.Instance().GetPlacePos(rData.m_iToBuilding);
			}
			else
			{
				position = rData.m_v3Position;
				target = Singleton<SYSGuildBattleSystem>.Instance().GetPlacePos(rData.m_iToBuilding);
			}

			SetPos(position);
			SetTargetPos(target);
			m_iState = rData.m_iState;
			Show(true);
			// All of this runs only on entry; later frames in state 2 change nothing here.
			m_GameObject.animation.Play("idle1");
			if (m_kFx != null)
			{
				m_kFx.SetActive(false);
			}
			m_iTime = 0;
		}
		return true;
	}

	private bool _UpdateDead()
	{
		// State 4 is local only, so the die clip starts once. If the data later stops being dead,
		// the mismatch makes the next handler run its entry setup again.
		if (m_iState != 4)
		{
			m_iTime = 0;
			m_GameObject.animation.Play("die");
			if (m_kFx != null)
			{
				m_kFx.SetActive(false);
			}
			m_iState = 4;
			m_bDead = true;
			Show(true);
		}
		return true;
	}

	private bool _UpdateWin()
	{
		// Runs every frame while the guild has won and calls Play on idle2 each time.
		Show(true);
		m_GameObject.animation.Play("idle2");
		if (m_kFx != null)
		{
			m_kFx.SetActive(false);
		}
		return true;
	}

	private void UpdateFakeShadow(bool useRotation = true)
	{
		if (m_tFakeShadow == null)
		{
			return;
		}

		// Texture shadows are sized by the larger horizontal bound.
		if (m_tFakeShadow.m_kShadowPool.m_eMtlType == EShadowMtlType.Texture)
		{
			m_tFakeShadow.SetRadius(Mathf.Max(m_bounds.size.x, m_bounds.size.z));
		}
		else
		{
			float height = 0.3f;
			// The local quad spans x from -2 * size.x to 0 and z from -size.z to size.z. Bounds of
			// 1 by 2 give x -2 to 0 and z -2 to 2, all 0.3 above the pivot.
			Vector2 size = new Vector2(2f * m_bounds.size.x, m_bounds.size.z);
			Vector3 corner0 = new Vector3(-size.x, height, -size.y);
			Vector3 corner1 = new Vector3(0f, height, -size.y);
			Vector3 corner2 = new Vector3(0f, height, size.y);
			Vector3 corner3 = new Vector3(-size.x, height, size.y);
			Quaternion savedRotation = m_transform.localRotation;
			if (!useRotation)
			{
				// Clearing the rotation for a moment makes TransformPoint return an axis-aligned
				// quad; the saved rotation is put back right after.
				m_transform.rotation = Quaternion.identity;
			}
			corner0 = m_transform.TransformPoint(corner0);
			corner1 = m_transform.TransformPoint(corner1);
			corner2 = m_transform.TransformPoint(corner2);
			corner3 = m_transform.TransformPoint(corner3);
			if (!useRotation)
			{
				m_transform.rotation = savedRotation;
			}
			m_tFakeShadow.SetPositions(corner0, corner1, corner2, corner3);
		}
	}

	public void Show(bool bShow)
	{
		// While the FULLSCREENUI.UI_BUZHEN screen is open, every warrior is hidden whatever bShow
		// says.
		if (Singleton<UIManager>.Instance().IsUIOpened(FULLSCREENUI.UI_BUZHEN))
		{
			bShow = false;
		}
		m_tFakeShadow.SetActive(bShow);
		// SetActive is called only on a real change.
		if (m_GameObject.activeSelf != bShow)
		{
			m_GameObject.SetActive(bShow);
		}
		if (GuildBattleLevel.m_kLevelGo != null)
		{
			GuildBattleLevel.m_kLevelGo.SetWarrorNameInfo((uint)m_iID, m_GameObject.activeSelf, m_GameObject.transform.position);
		}
	}
}
