/*
 * Holds one warrior list per side and loads them asynchronously. The constructor starts a
 * coroutine on Game that builds each side's descriptors from SYSBattleSystem data and waits for
 * every created list to initialize. It then draws red-side path arrows and only then sets
 * IsInitialized, which Battlefield polls. Afterwards, lookups, pause, resume, per-frame updates,
 * fade, skill-circle and morale calls are routed to the requested side's list.
 */
using System.Collections;
using System.Collections.Generic;
using sanguoprotocol;
using UnityEngine;

public class BattleWarriors
{
    public bool IsInitialized { get; private set; }
    /// <summary>
    /// The array is indexed by (int)ESide. A slot stays null when that side had no warrior data,
    /// and AddMilitaryInfo fills each slot at most once.
    /// </summary>
    private WarriorList[] m_arrMilitaryInfo = new WarriorList[(int)ESide.SIDE_Max];

    public BattleWarriors()
    {
        this.IsInitialized = false;

        // Loading runs as a coroutine, so the object is usable only once IsInitialized turns true
        // on a later frame.
        Game.Instance().StartCoroutine(this._Initialize());
    }

    private IEnumerator _Initialize()
    {
        yield return Game.Instance().StartCoroutine(this._LoadTroops());
        
        // bottom lave do't have, needn't to load.
        this.initPathArrow(ESide.SIDE_Red);
        
        this.IsInitialized = true;
        
        yield break;
    }

    private IEnumerator _LoadTroops()
    {
        // 如果在进入战斗或战报回溯时一方数据为空直接返回
        for (int i = 0; i < (int)ESide.SIDE_Max; ++i)
        {
            // Every side up to SIDE_Max is tried, neutral included; a side without data yields a
            // null list and is skipped by the wait below.
            MilitaryDesc t_hMilitaryDesc = this._LoadWarriors((ESide)i);
            WarriorList t_hWarriorList = this._LoadSide((ESide)i, t_hMilitaryDesc);
            
            // Yielding a plain object in a Unity coroutine waits one frame, so this polls the list
            // each frame until it reports initialized.
            while (t_hWarriorList != null && (!t_hWarriorList.IsInitialized))
                yield return t_hWarriorList;
        }

        yield break;
    }

    private MilitaryDesc _LoadWarriors(ESide eSide)
    {
        List<WarriorDesc> wds = Singleton<SYSBattleSystem>.Instance().GetBattleWarrior(eSide);
        if (wds == null)
            return null;

        MilitaryDesc militaryDesc = new MilitaryDesc();
        for (int i = 0; i < wds.Count; i++)
        {
            // Start positions are two-dimensional, so fStartPosY becomes the world z coordinate
            // and y is fixed at 0.
            Vector3 pos = new Vector3(wds[i].fStartPosX, 0, wds[i].fStartPosY);

            float fTroopsBase = 0;
            // The coefficient is looked up with key 0 for every warrior; if the lookup fails, the
            // warrior is logged and left out of the description.
            if (!CSVDamageFormula.Instance().GetHPTroopsCoef(0, out fTroopsBase))
            {
                Debug.LogError("something wrong!");
                continue;
            }
            float fBuffTroop = 0;
            if (wds[i].passiveskills != null && wds[i].passiveskills.Count > 0)
            {
                // Only the first passive skill of the troop-aura type counts; the break ignores
                // any later ones.
                foreach (int skill in wds[i].passiveskills)
                {
                    CSVPassiveSkill.Item skillItem = CSVPassiveSkill.Instance().GetItem(skill);
                    if (skillItem != null && skillItem.nType == (int)EFightEffectType.FET_AURA_TROOP_BUFFS)
                    {
                        fBuffTroop = skillItem.fTroopBuffs;
                        break;
                    }
                }
            }
            // Worked example: a base of 2.0 and a troop buff of 0.25 give 2.0 × 1.25 = 2.5, so 100
            // troops become 250.
            fTroopsBase = fTroopsBase * (1 + fBuffTroop);

            float fTroops = wds[i].nTroops * fTroopsBase;
            WarriorDesc wd = null;
            // Types up to MT_Tower take their boss and soldier models from WarriorDesc. Higher
            // types read a single model from the golem equipment table by csvid and get no soldier
            // model.
            if (wds[i].nMiliType <= (int)EMiliType.MT_Tower)
                wd = new WarriorDesc((EMiliType)wds[i].nMiliType, WarriorDesc.GetBossModel((EMiliType)wds[i].nMiliType), WarriorDesc.GetSoldireModel((EMiliType)wds[i].nMiliType), fTroops, pos, wds[i].nZhanfa, wds[i].csvid, wds[i].nSkillID, 0, wds[i].nAdvLevel, 0, wds[i].hasMatchWeapon, wds[i].ability);
            else
            {
                CSVEquipmentGolem.Item lineItem = CSVEquipmentGolem.Instance().GetItem(wds[i].csvid);
                if (lineItem != null)
                {
                    wd = new WarriorDesc((EMiliType)wds[i].nMiliType, lineItem.strModel, string.Empty, fTroops, pos, wds[i].nZhanfa, wds[i].csvid, wds[i].nSkillID, 0, wds[i].nAdvLevel, 0, wds[i].hasMatchWeapon, wds[i].ability);
                }
            }

            militaryDesc.AddGroupDef(wd);
        }

        return militaryDesc;
    }

    private WarriorList _LoadSide(ESide side, MilitaryDesc kDef)
    {
        if (kDef == null)
            return null;

        // The list is registered in its side's slot right after construction. If that slot is
        // already taken, AddMilitaryInfo leaves it unchanged, but the new list is still returned
        // and waited on.
        WarriorList npc = new WarriorList(kDef, side);

        this.AddMilitaryInfo(npc, side);

        return npc;
    }
    /// <summary>
    /// Shows a path arrow for each red-side unit up to MT_Tower whose type and tactic map to a
    /// positive path ID; the arrow index is the unit's position in the SYSBattleSystem list.
    /// </summary>
    void initPathArrow(ESide eSide)
    {
        List<WarriorDesc> wds = Singleton<SYSBattleSystem>.Instance().GetBattleWarrior(eSide);
        if (wds == null)
        {
            return;
        }

        for (int i = 0; i < wds.Count; i++)
        {
            if (wds[i].nMiliType <= (int)EMiliType.MT_Tower)
            {
                Vector3 pos = new Vector3(wds[i].fStartPosX, 0, wds[i].fStartPosY);
                int nPathId = SYSBuduiSystem.GetPathID(wds[i].nMiliType, wds[i].nZhanfa);

                int index = i;
                if (nPathId > 0)
                {
                    Game.Instance().GetBattlefield().GetPathArrow().ShowArrow(index, pos, nPathId);
                }
            }
        }
    }
    public void Pause()
    {
        this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].Pause();
        this.m_arrMilitaryInfo[(int)ESide.SIDE_Red].Pause();
    }

    public void Resume()
    {
        this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].Resume();
        this.m_arrMilitaryInfo[(int)ESide.SIDE_Red].Resume();
    }

    public void UpdateFSM(float fDelta)
    {
        if (m_arrMilitaryInfo[(int)ESide.SIDE_Blue] != null)
        {
            m_arrMilitaryInfo[(int)ESide.SIDE_Blue].Update(fDelta);
        }
        if (m_arrMilitaryInfo[(int)ESide.SIDE_Red] != null)
        {
            m_arrMilitaryInfo[(int)ESide.SIDE_Red].Update(fDelta);
        }
    }

    public Warrior GetWarriorByGlobalID(int nIndex)
    {
        // Global IDs below RED_END go to the red list and IDs in [RED_END, BLUE_END) to the blue
        // list; anything else goes to neutral.
        if( nIndex < (int)EWarriorIDRange.RED_END )
            return this.m_arrMilitaryInfo[(int)ESide.SIDE_Red].GetWarriorByGlobalID(nIndex);

        if (nIndex >= (int)EWarriorIDRange.RED_END && nIndex < (int)EWarriorIDRange.BLUE_END)
            return this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].GetWarriorByGlobalID(nIndex);

        if (this.m_arrMilitaryInfo[(int)ESide.SIDE_Neutral] == null)
            return null;
        return this.m_arrMilitaryInfo[(int)ESide.SIDE_Neutral].GetWarriorByGlobalID(nIndex);
    }

    /// <summary>
    /// Looks up within the chosen side's list by the same GetWarriorByGlobalID call; any side other
    /// than blue, red or neutral returns null.
    /// </summary>
    public Warrior GetWarriorByIndex(int nIndex,ESide side)
    {
        if (side == ESide.SIDE_Blue)
            return this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].GetWarriorByGlobalID(nIndex);
        if (side == ESide.SIDE_Red)
            return this.m_arrMilitaryInfo[(int)ESide.SIDE_Red].GetWarriorByGlobalID(nIndex);
        if (side == ESide.SIDE_Neutral)
            return this.m_arrMilitaryInfo[(int)ESide.SIDE_Neutral].GetWarriorByGlobalID(nIndex);
        return null;
    }

    public WarriorList GetEnemyMilitary(ESide eMySide)
    {
        // Maps side value 0 to 1 and 1 to 0, pairing the first two ESide values; for example, (0 +
        // 1) % 2 = 1.
        int eEnemySide = ((int)eMySide + 1) % 2;
        return this.m_arrMilitaryInfo[eEnemySide];
    }

    public WarriorList GetMilitary(ESide eMySide)
    {
        return this.m_arrMilitaryInfo[(int)eMySide];
    }

    /// <summary>
    /// First registration wins: the method returns true when the slot was empty, and returns false
    /// when it was already filled, keeping the existing list.
    /// </summary>
    public bool AddMilitaryInfo(WarriorList kInfo, ESide eSide)
    {
        int eSideID = (int)eSide;
        if (this.m_arrMilitaryInfo[eSideID] == null)
        {
            this.m_arrMilitaryInfo[eSideID] = kInfo;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scans only living blue commanders and keeps the largest x; y and z stay 0, and with none
    /// alive x remains float.MinValue.
    /// </summary>
    public Vector3 GetForwardLiveWarriorPosition()
    {

        Vector3 vMaxPos = new Vector3(float.MinValue, 0, 0);
        for (int i = 0, iCount = this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].GetWarriorCount(); i < iCount; ++i)
        {
            Unit pkSingleInfo = this.m_arrMilitaryInfo[(int)ESide.SIDE_Blue].GetWarriorAt(i).GetCommander();
            if (pkSingleInfo.GetDeath())
                continue ;
            Vector3 vPos = pkSingleInfo.GetPos();
            if (vPos.x > vMaxPos.x)
                vMaxPos.x = vPos.x;
        }

        return vMaxPos;
    }

    public List<Vector3> GetLiveWarriorPositions()
    {
        List<Vector3> positions = new List<Vector3>();

        this._GatherLiveWarriorPositionsAtSide(ESide.SIDE_Blue, ref positions);
        this._GatherLiveWarriorPositionsAtSide(ESide.SIDE_Red, ref positions);

        return positions;
    }

    private void _GatherLiveWarriorPositionsAtSide(ESide side, ref List<Vector3> positions)
    {
        foreach (Warrior warrior in this.m_arrMilitaryInfo[(int)side].m_Warriors.Values)
        {
            Unit commander = warrior.GetCommander();
            if (commander.GetDeath())
                continue;

            positions.Add(commander.GetPos());
        }
    }

    public void SetAllRecvFadeMSG(ESide eSide, bool bRecv)
    {
        foreach (Warrior kInfo in this.m_arrMilitaryInfo[(int)eSide].m_Warriors.Values)
        {
            kInfo.SetRecvFadeMSG(bRecv);
        }
    }
    public void SetRecvFadeMSG(int nGID, bool bRecv)
    {

        Warrior kWarrior = GetWarriorByGlobalID(nGID);
        kWarrior.SetRecvFadeMSG(bRecv);
    }
    public void SetFadeType(int nGID, FadeBlackCtrl.FadeOP eType)
    {
        Warrior kWarrior = GetWarriorByGlobalID(nGID);
        kWarrior.SetFadeType(eType);
    }

    public void ClearSkillCircle( ESide side )
    {
        this.m_arrMilitaryInfo[(int)side].ClearAllSkillCircle();
    }
    public void SetSkillCircle( ESide side, int nIndex, SkillTargetCircle.Color eClr )
    {
        this.m_arrMilitaryInfo[(int)side].SetSkillCircle(nIndex,  eClr);
    }

    public void SetMorale(ESide side, float fMorale)
    {
        this.m_arrMilitaryInfo[(int)side].m_fMorale = fMorale;
    }

    public float GetMorale( ESide side )
    {
        return this.m_arrMilitaryInfo[(int)side].m_fMorale;
    }

    /// <summary>
    /// Null slots are skipped, so sides that never loaded need no release.
    /// </summary>
    public void RelaseResource()
    {
        foreach( WarriorList warriorList in this.m_arrMilitaryInfo )
        {
            if( warriorList != null )
                warriorList.ReleaseResource();
        }
    }

    /// <summary>
    /// Adds to an existing side list only; if that side never loaded, the warrior is dropped.
    /// </summary>
    public void AddWarrior( int gid , ESide side , WarriorDesc wdesc )
    {
        int i = ( int )side;
        if ( m_arrMilitaryInfo[ i ] != null ) 
        {
            m_arrMilitaryInfo[ i ].AddWarrior( gid , side , wdesc );
        }
    }
}
