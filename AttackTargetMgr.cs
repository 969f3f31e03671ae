/*
 * Assigns each unit of one warrior an enemy unit to attack and returns that enemy unit's position.
 * AttackTargetMgr only forwards to its nested Target, which keeps one list of attacker unit
 * indices per enemy unit. SetTargetWarrior must run before any query, because it sizes those lists
 * from the enemy's unit count. A query reuses an attacker's existing assignment; otherwise it
 * picks the nearest enemy unit that has fewer than three attackers. Death messages keep the lists
 * current.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AttackTargetMgr
{
    Target m_kTarget;

    public AttackTargetMgr(Warrior kWarrior)
    {
        m_kTarget = new Target(kWarrior);
    }

    public void SetTargetWarrior(int nWarrior)
    {
        m_kTarget.SetTargetWarrior(nWarrior);
    }

    public bool GetUnitAttackTarget(int nUnitAttack, out Vector3 kTargetPos)
    {
        return m_kTarget.GetMyTarget(nUnitAttack, out kTargetPos);
    }

    public void ReleaseResource()
    {
        m_kTarget.ReleaseResource();
    }




    public class Target
    {
        Warrior m_kWarrior;
        /// <summary>
        /// Indexed by enemy unit; each entry lists the attacker unit indices of m_kWarrior that are
        /// assigned to that enemy unit.
        /// </summary>
        List<int>[] m_kTarget;
        int m_nTargetWarriorGID;

        public Target(Warrior kWarrior)
        {
            m_kWarrior = kWarrior;

            MessageHelper.AddListener<int, int>(MessageName.MN_SoldireDead, OnMSGSoldireDead);
        }

        ~Target()
        {
            MessageHelper.RemoveListener<int, int>(MessageName.MN_SoldireDead, OnMSGSoldireDead);
        }

        public void ReleaseResource()
        {
            MessageHelper.RemoveListener<int, int>(MessageName.MN_SoldireDead, OnMSGSoldireDead);
        }

        public void SetTargetWarrior(int nTarget)
        {
            m_nTargetWarriorGID = nTarget;
            int nUnitCount = Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(
                m_nTargetWarriorGID).GetUnitCount();
            // A new array drops every earlier assignment, so all attackers start unassigned
            // against the new warrior.
            m_kTarget = new List<int>[nUnitCount];
            for (int i = 0; i < nUnitCount; i++)
            {
                m_kTarget[i] = new List<int>();
            }
        }

        public bool GetMyTarget(int nUnitAttacker, out Vector3 kTargetPos)
        {
            // Returns false with a zero position only when no enemy unit had room for another
            // attacker.
            if (false == findExitTarget(nUnitAttacker, out kTargetPos))
            {
                if (false == assignATarget(nUnitAttacker, out kTargetPos))
                {
                    kTargetPos = Vector3.zero;
                    return false;
                }
                else
                    return true;
            }
            return true;
        }

        bool targetIsAlive(int nTargetUnit)
        {
            return true;
        }

        Vector3 getTargetPos(int nTargetUnit)
        {
            // The enemy warrior is looked up by global ID on each call, so the returned position
            // is the unit's current one.
            Warrior kTarget =  Game.Instance().GetBattlefield().GetWarriors().GetWarriorByGlobalID(m_nTargetWarriorGID);
            return kTarget.GetUnitAt(nTargetUnit).GetPos();
        }

        // 在已经被选择的目标中，发现可用目标
        bool findExitTarget(int nUnitAttacker, out Vector3 kTarget)
        {
            for (int i = 0; i < m_kTarget.Length; i++)
            {
                if (false == targetIsAlive(i))
                    continue;
                foreach (int j in m_kTarget[i])
                {
                    if (nUnitAttacker == j)
                    {
                        kTarget = getTargetPos(i);
                        return true;
                    }
                }
            }
            kTarget = Vector3.zero;
            return false;
        }

        bool assignATarget(int nUnitAttacker, out Vector3 kTarget)
        {
            int nSelTarget = -1;
            if (false == findClosestAttackableTarget(nUnitAttacker, out nSelTarget))
            {
                kTarget = Vector3.zero;
                return false;
            }
            m_kTarget[nSelTarget].Add(nUnitAttacker);
            kTarget = getTargetPos(nSelTarget);
            return true;
        }

        bool findClosestAttackableTarget(int nUnitAttacker, out int nTarget)
        {
            float fClosestDist = float.MaxValue;
            int nClosestTarget = -1;
            for (int i = 0; i < m_kTarget.Length; i++)
            {
                if (false == targetIsAlive(i))
                    continue;
                // Caps each enemy unit at three attackers. Example: the attacker is at the origin,
                // enemy unit 0 is at (3,4,0), distance 5, with three attackers, and unit 1 is at
                // (6,8,0), distance 10, with one; unit 0 is skipped and unit 1 is picked.
                if (m_kTarget[i].Count < 3)
                {
                    float fDist = getDistToUnit(nUnitAttacker, i);
                    // Strict less-than keeps the lowest index when distances are equal.
                    if (fDist < fClosestDist)
                    {
                        nClosestTarget = i;
                        fClosestDist = fDist;
                    }
                }
            }
            if (-1 == nClosestTarget)
            {
                nTarget = -1;
                return false;
            }
            nTarget = nClosestTarget;
            return true;
        }

        float getDistToUnit(int nUnitAttacker, int nTargetUnit)
        {
            Vector3 kPos = m_kWarrior.GetUnitAt(nUnitAttacker).GetPos();
            Vector3 kTargetPos = getTargetPos(nTargetUnit);
            return (kPos - kTargetPos).magnitude;
        }

        public void SetAttackerDeath(int nAttackUnit)
        {
            for (int i = 0; i < m_kTarget.Length; i++)
            {
                if (false == targetIsAlive(i))
                    continue;
                foreach (int j in m_kTarget[i])
                {
                    if (nAttackUnit == j)
                    {
                        // Removing inside foreach works only because the method returns before the
                        // enumerator moves on; assignATarget puts an attacker in at most one list.
                        m_kTarget[i].Remove(j);
                        return;
                    }
                }
            }
        }

        void OnMSGSoldireDead(int nWarriorGlobalIndex, int nUnit)
        {
            // A message can arrive before SetTargetWarrior has built the lists.
            if (null == m_kTarget)
                return;

            // The first argument is the dead unit's warrior global index and the second is its
            // unit index.
            if (nWarriorGlobalIndex == m_nTargetWarriorGID)
            {
                for (int i = 0; i < m_kTarget.Length; i++)
                {
                    if (false == targetIsAlive(i))
                        continue;
                    if (nUnit == i)
                    {
                        // Clearing frees those attackers, so their next GetMyTarget call reassigns
                        // them to the nearest unit with room.
                        m_kTarget[i].Clear();
                    }
                }
            }
            else if (nWarriorGlobalIndex == m_kWarrior.GetGlobalIndex())
            {
                SetAttackerDeath(nUnit);
            }
        }
    }
}
